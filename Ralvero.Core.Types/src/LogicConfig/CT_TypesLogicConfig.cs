/*
 * Models a traffic logic configuration in memory and reads and writes it as XML. Detectors are
 * attached to link and bar items. Each item carries traffic events with numeric thresholds.
 * Situations combine one or two item and event pairs with negation, AND/OR and compare operators,
 * and output sets map situations to numbered outputs. The types come in parallel families suffixed
 * _1_0 and _1_1, where the _1_1 family adds a metric flag that turns stored metre distances into
 * feet while reading and back while writing. Each type reads its attributes one at a time from an
 * XmlNode, each read in its own try so a bad attribute only leaves that field at its default, and
 * writes the same names back through ToXmlNode. The top-level config classes load the link bars,
 * situations and outputs from one root element and then align the outputs' situation ids with the
 * loaded situations.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using static Ralvero.Core.Syst.xml;

namespace Ralvero.Core.Types.LogicConfig
{
    /// <summary>
    /// Serves only as a container for the nested configuration types, so callers name them as
    /// CT_TypesLogicConfig.CT_LinkBarBase and so on. The class itself holds no fields and no state.
    /// </summary>
    public class CT_TypesLogicConfig
    {
        #region CT_Detector
        /// <summary>
        /// Identifies one detection lane by camera id, lane id and lane type, and round-trips those
        /// three values through a Detector element. cameraName lives only in memory: it is neither
        /// read nor written, so after a load it is the empty string and the link bar text falls
        /// back to the camera id.
        /// </summary>
        public class CT_Detector
        {
            /// <summary>
            /// These element and attribute names are the saved format. Renaming any of them makes
            /// existing files load with default values for that field.
            /// </summary>
            private const string CFG_NODE_DETECTOR = "Detector";
            private const string CFG_ATTR_CAMERA_ID = "CameraId";
            private const string CFG_ATTR_LANE_ID = "LaneId";
            private const string CFG_ATTR_LANE_TYPE = "LaneType";
            /// <summary>
            /// The parameterless path never sets this. The XML constructor leaves it null when
            /// reading the CameraId attribute throws.
            /// </summary>
            public string cameraId = null;
            public string cameraName = "";
            public int laneId;
            /// <summary>
            /// Stays null when reading the LaneType attribute or building the Mask.LaneType object
            /// throws during loading.
            /// </summary>
            public Mask.LaneType laneType = null;
            //*****************************************************
            public CT_Detector(string cameraId, string cameraName, int laneId, Mask.LaneType laneType)
            {
                // The lane type object is stored as the caller passed it. ExistDetector,
                // AddDetector and RemoveDetector later compare lane types with ==.
                this.cameraId = cameraId;
                this.cameraName = cameraName;
                this.laneId = laneId;
                this.laneType = laneType;
            }
            //*****************************************************
            public CT_Detector(XmlNode nodeLinkBar)
            {
                //-----------------------
                try
                {
                    // Every attribute below is read in its own try block. A failure on one field
                    // leaves only that field at its default, and the remaining fields still load.
                    cameraId = XML_ATTR_Get(nodeLinkBar, CFG_ATTR_CAMERA_ID);
                }
                catch { }
                //-----------------------
                try
                {
                    // A missing or invalid lane id leaves 0.
                    laneId = int.Parse(XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LANE_ID));
                }
                catch { }
                //-----------------------
                try
                {
                    // The raw attribute text is handed to the Mask.LaneType constructor. If either
                    // the read or the construction throws, laneType keeps its null default.
                    string laneTypeString = XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LANE_TYPE);
                    laneType = new Mask.LaneType(laneTypeString);
                }
                catch { }
                //-----------------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Only camera id, lane id and lane type are written, so cameraName is lost on a
                // save and reload.
                XmlNode nodeDetector = XML_NODE_Create(xmlDoc, CFG_NODE_DETECTOR);
                XML_NODE_AppendAttribute(nodeDetector, XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERA_ID, cameraId));
                XML_NODE_AppendAttribute(nodeDetector, XML_ATTR_Create(xmlDoc, CFG_ATTR_LANE_ID, laneId));
                XML_NODE_AppendAttribute(nodeDetector, XML_ATTR_Create(xmlDoc, CFG_ATTR_LANE_TYPE, laneType));
                return nodeDetector;
            }
            //*****************************************************
            public override string ToString()
            {
                // laneType is null when the attribute failed to load, and this line would throw in
                // that case.
                return "C" + cameraId.ToString() + " - L" + laneId.ToString() + " - " + laneType.ToLanguageString();
            }
        }
        #endregion
        //*********************************************************************
        #region CT_LinkBarBase
        public class CT_LinkBarBase
        {
            /// <summary>
            /// Protected so that the derived link bar classes write the same LinkBar element and
            /// the same attribute names as this base class.
            /// </summary>
            protected const string CFG_NODE_LINKBAR = "LinkBar";
            protected const string CFG_ATTR_LINKBAR_ID = "Id";
            protected const string CFG_ATTR_LINKBAR_TYPE = "Type";
            protected const string CFG_ATTR_LINKBAR_NAME = "Name";

            /// <summary>
            /// Together with type, the id identifies an item. Equality, the short string and every
            /// list lookup use only this pair.
            /// </summary>
            public int id = 0;
            /// <summary>
            /// Display name only. It plays no part in equality, and ToNameString falls back to the
            /// localized short label when it is null or empty.
            /// </summary>
            public string name = "";
            /// <summary>
            /// Defaults to LINK, the zero value of the enum, until a constructor or LoadShortString
            /// sets it.
            /// </summary>
            public Type type;

            /// <summary>
            /// The member names are written to the file and compared as text when read. If LINK
            /// were renamed, existing files holding LINK would load every item as a BAR.
            /// </summary>
            public enum Type { LINK, BAR };

            //*****************************************************
            public CT_LinkBarBase()
            {

            }
            //*****************************************************
            public CT_LinkBarBase(XmlNode nodeLinkBar)
            {
                //-----------------------
                try
                {
                    // A missing or non-numeric Id leaves the field at 0, which FindFreeId never
                    // hands out because it starts counting at 1.
                    id = int.Parse(XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_ID));
                }
                catch { }
                //-----------------------
                try
                {
                    // Any value other than the exact string LINK, including a missing attribute,
                    // makes the item a BAR.
                    if (XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_TYPE) == Type.LINK.ToString())
                        type = Type.LINK;
                    else
                        type = Type.BAR;
                }
                catch { }
                //-----------------------
                try
                {
                    // If the read throws, name keeps the empty string it was initialized with.
                    name = XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_NAME);
                }
                catch { }
                //-----------------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Writes only id, type and name. The derived classes write the same LinkBar tag
                // themselves and add the detector and event lists.
                XmlNode nodeLinkBar = XML_NODE_Create(xmlDoc, CFG_NODE_LINKBAR);
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_ID, id));
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_TYPE, type));
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_NAME, name));
                return nodeLinkBar;
            }
            //*****************************************************
            public string ToShortString()
            {
                // A new Languages object is created on every call to reach the localized dialog
                // strings.
                Languages languages = new Languages();
                // The label is looked up in the language resources, so the text varies with the UI
                // language.
                return languages.dialogs.cfgLogicConfig.GetString(type.ToString()) + "#" + id.ToString();
            }
            /// <summary>
            /// For a LINK with id 3 this returns LINK#3, which is exactly the text LoadShortString
            /// splits back into type LINK and id 3.
            /// </summary>
            public string ToShortStringInvar()
            {
                // This is the culture-independent form stored in XML. ToShortString is localized
                // and cannot be parsed back by LoadShortString.
                return type.ToString() + "#" + id.ToString();
            }
            /// <summary>
            /// Used as the start of the derived link bar text. A null or empty name gives the
            /// localized label joined to # and the id.
            /// </summary>
            public string ToNameString()
            {
                if ((name != null) && (name != ""))
                    return name;
                else
                    return ToShortString();
            }
            //*****************************************************
            public override string ToString()
            {
                // The derived link bars override this with a longer text. A situation's linkBar1
                // therefore shows that longer text once Check has swapped in the live item.
                return ToShortString();
            }
            //*****************************************************
            public bool LoadShortString(string shortString)
            {
                // Defaults are set first so that a malformed string leaves BAR#0 rather than
                // partial data.
                id = 0;
                type = Type.BAR;
                try
                {
                    // The expected form is TYPE#ID, as written by ToShortStringInvar, for example
                    // "LINK#3". Any other number of parts is rejected.
                    string[] l = shortString.Split(new char[] { '#' });

                    if (l.Length != 2)
                        return false;

                    // A non-numeric id makes int.Parse throw. The catch then returns false while
                    // id is still at the 0 set above.
                    id = int.Parse(l[1]);

                    // Any prefix other than LINK, including a localized label, is read as BAR.
                    if (l[0] == Type.LINK.ToString()) type = Type.LINK;
                    else type = Type.BAR;

                    // True means both parts were read. The type can still have become BAR from an
                    // unrecognized prefix.
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            //*****************************************************
            public static bool operator ==(CT_LinkBarBase a, CT_LinkBarBase b)
            {
                // Two nulls compare equal. Identity depends only on id and type, and the name is
                // ignored.
                if (((object)a == null) && ((object)b == null))
                    return true;

                // Exactly one null operand makes the two sides unequal.
                if (((object)a == null) || ((object)b == null))
                    return false;

                try
                {
                    return ((a.id == b.id) && (a.type == b.type));
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Mirrors == for nulls: two nulls are not different, and one null operand is.
            /// </summary>
            public static bool operator !=(CT_LinkBarBase a, CT_LinkBarBase b)
            {
                if (((object)a == null) && ((object)b == null))
                    return false;

                if (((object)a == null) || ((object)b == null))
                    return true;

                try
                {
                    // Reports a difference when either the id or the type differs. The name is
                    // ignored here as well.
                    return (a.id != b.id) || (a.type != b.type);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Compares the same two fields as ==. A derived link bar also passes the cast, and a
            /// null obj throws on field access, so it returns false.
            /// </summary>
            public override bool  Equals(object obj)
            {
                try
                {
                    // If obj is not a CT_LinkBarBase the cast throws and the catch returns false.
                    return ((((CT_LinkBarBase)obj).id == id) && (((CT_LinkBarBase)obj).type == type));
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
        }
        #endregion
        //*********************************************************************
        #region CT_LinkBar
        public class CT_LinkBar_1_0 : CT_LinkBarBase
        {
            #region Attributs
            /// <summary>
            /// Child element names under each LinkBar element, one for the detector list and one
            /// for the event list.
            /// </summary>
            private const string CFG_NODE_DETECTORLIST = "DetectorList";
            private const string CFG_NODE_TRAFICEVENTLIST = "TraficEventList";

            /// <summary>
            /// Private so the getter below is the only access. The getter returns this same list,
            /// so callers can still add to it without going through AddDetector.
            /// </summary>
            private List<CT_Detector> _listDetector = null;
            /// <summary>
            /// The type constructor fills this with the standard event set. The XML constructor
            /// fills it only with the events found in the file.
            /// </summary>
            public List<CT_TraficEvent_1_0> listTraficEvents = null;

            //DataLogicConfig
            private Data_LogicConfig.Data_TEBar data_TEBar = null;
            /// <summary>
            /// Live status data, set through SetData_TEBar and SetData_TELink and read by
            /// GetListTE. Neither field is saved to XML.
            /// </summary>
            private Data_LogicConfig.Data_TELink data_TELink = null;
            #endregion
            //*****************************************************
            #region Accesseurs
            public List<CT_Detector> listDetector
            {
                get
                {
                    return _listDetector;
                }
            }
            #endregion
            //*****************************************************
            #region CT_LinkBar
            //*****************************************************
            public CT_LinkBar_1_0(Type type, int id)
            {
                this.type = type;
                this.id = id;
                // A new item starts with no detectors. They are added afterwards, and AddDetector
                // applies the duplicate and lane type rules.
                _listDetector = new List<CT_Detector>();
                listTraficEvents = new List<CT_TraficEvent_1_0>();

                // Each new item starts with the standard event set for its type: four events for a
                // link and three for a bar.
                if (this.type == Type.LINK)
                {
                    // The order of these calls is the order in which the events are saved and
                    // listed: fluid, saturated, available space, then dense.
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_FluidLink());
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_SaturatedLink());
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_AvailableSpaceAtLink());
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_DenseLink());
                }
                else
                {
                    // Bars get almost full, presence and stop events in that order.
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_AlmostFullBar());
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_PresenceAtBar());
                    listTraficEvents.Add(CT_TraficEvent_1_0.TE_StopAtBar());
                }
            }
            //*****************************************************
            public CT_LinkBar_1_0(XmlNode nodeLinkBar)
            {
                //-----------------------
                try
                {
                    // Repeats the base class parsing instead of calling the base XmlNode
                    // constructor. A change to how id, type or name are read must therefore be
                    // made in every copy.
                    id = int.Parse(XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_ID));
                }
                catch { }
                //-----------------------
                try
                {
                    if (XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_TYPE) == Type.LINK.ToString())
                        type = Type.LINK;
                    else
                        type = Type.BAR;
                }
                catch { }
                //-----------------------
                try
                {
                    name = XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_NAME);
                }
                catch { }
                //-----------------------
                _listDetector = new List<CT_Detector>();
                // A LinkBar element without a DetectorList child loads with an empty, non-null
                // detector list.
                XmlNode nodeDetectorList = XML_NODE_GetChildNode(nodeLinkBar, CFG_NODE_DETECTORLIST);

                if (nodeDetectorList != null)
                {
                    foreach (XmlNode nodeDetector in XML_NODE_GetChilds(nodeDetectorList))
                    {
                        // Detectors from the file are added directly rather than through
                        // AddDetector. File entries are kept even if they repeat or have a lane
                        // type that AddDetector would refuse.
                        _listDetector.Add(new CT_Detector(nodeDetector));
                    }
                }
                //-----------------------
                listTraficEvents = new List<CT_TraficEvent_1_0>();
                // Unlike the type constructor, this constructor adds no default events. A LinkBar
                // element without a TraficEventList ends up with an empty event list.
                XmlNode nodeTraficEventList = XML_NODE_GetChildNode(nodeLinkBar, CFG_NODE_TRAFICEVENTLIST);

                if (nodeTraficEventList != null)
                {
                    foreach (XmlNode nodeTraficEvent in XML_NODE_GetChilds(nodeTraficEventList))
                    {
                        // Every child of the event list becomes an event, whatever its element
                        // name, in file order.
                        listTraficEvents.Add(new CT_TraficEvent_1_0(nodeTraficEvent));
                    }
                }
                //-----------------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Declared without override, so this method hides the base ToXmlNode. A call
                // through a CT_LinkBarBase reference writes only the three attributes.
                XmlNode nodeLinkBar = XML_NODE_Create(xmlDoc, CFG_NODE_LINKBAR);
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_ID, id));
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_TYPE, type));
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_NAME, name));

                // The DetectorList element is written even when no detectors exist, so each saved
                // item always has both child lists.
                XmlNode nodeDetectorList = XML_NODE_Create(xmlDoc, CFG_NODE_DETECTORLIST);

                foreach (CT_Detector detector in _listDetector)
                {
                    XML_NODE_AppendChildNode(nodeDetectorList, detector.ToXmlNode(xmlDoc));
                }

                // Detectors are written before events. The reader fetches both lists by element
                // name, so their order in the file does not affect loading.
                XML_NODE_AppendChildNode(nodeLinkBar, nodeDetectorList);

                //----------------------------------------
                XmlNode nodeTraficEventList = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFICEVENTLIST);

                foreach (CT_TraficEvent_1_0 traficEvent in listTraficEvents)
                {
                    // Each event appends its own thresholds as children of its element.
                    XML_NODE_AppendChildNode(nodeTraficEventList, traficEvent.ToXmlNode(xmlDoc));
                }

                XML_NODE_AppendChildNode(nodeLinkBar, nodeTraficEventList);
                //----------------------------------------

                return nodeLinkBar;
            }
            //*****************************************************
            public CT_LinkBarBase ToLinkBarBase()
            {
                // Returns a new base object that copies only id, type and name. It carries no
                // detectors, events or status data, and editing it does not change this item.
                CT_LinkBarBase linkBarBase = new CT_LinkBarBase();
                linkBarBase.id = id;
                linkBarBase.type = type;
                linkBarBase.name = name;
                return linkBarBase;
            }
            //*****************************************************
            #endregion
            //*****************************************************
            #region Detecteurs
            //*****************************************************
            public bool ExistDetector(CT_Detector detector)
            {
                // Matches on camera id, lane id and lane type. The camera name is ignored, so two
                // detectors that differ only in name count as the same.
                for (int iCpt = 0; iCpt < _listDetector.Count; iCpt++)
                {
                    if ((_listDetector[iCpt].cameraId == detector.cameraId) &&
                        (_listDetector[iCpt].laneId == detector.laneId) &&
                        (_listDetector[iCpt].laneType == detector.laneType))
                        return true;
                }

                // Reached when no stored detector matched all three fields, including when the
                // list is empty.
                return false;
            }
            //*****************************************************
            public bool AddDetector(CT_Detector detector)
            {
                // A detector counts as a duplicate when camera id, lane id and lane type all
                // match. In that case nothing is added.
                if (ExistDetector(detector))
                    return false;

                // A detector is accepted only if its lane type fits the container: QUEUE lanes go
                // on links and LOOP lanes go on stop bars. Anything else is refused and false is
                // returned.
                if ((detector.laneType == Mask.LaneType.QUEUE()) && (type == Type.LINK))
                {
                    _listDetector.Add(detector);
                    return true;
                }

                if ((detector.laneType == Mask.LaneType.LOOP()) && (type == Type.BAR))
                {
                    _listDetector.Add(detector);
                    return true;
                }

                return false;
            }
            //*****************************************************
            public bool RemoveDetector(CT_Detector detector)
            {
                // Uses the same three-field match as ExistDetector, so the argument need not be
                // the stored instance. Only the first match is removed before the method returns.
                for (int iCpt = 0; iCpt < _listDetector.Count; iCpt++)
                {
                    if ((_listDetector[iCpt].cameraId == detector.cameraId) &&
                        (_listDetector[iCpt].laneId == detector.laneId) &&
                        (_listDetector[iCpt].laneType == detector.laneType))
                    {
                        _listDetector.RemoveAt(iCpt);
                        return true;
                    }
                }

                // False means nothing was removed.
                return false;
            }
            //*****************************************************
            public List<TE_Display> GetListTE()
            {
                // A fresh list is built on each call. With no status data set on the item, the
                // list is empty.
                List<TE_Display> l = new List<TE_Display>();

                // The same three-way colour rule is applied to every status value below.
                Color color;
                int val;

                // Bar data is only set for BAR items and link data only for LINK items, so in
                // practice only one of the two blocks contributes.
                if (data_TEBar != null)
                {
                    val = data_TEBar.val_almostFull;
                    // Each value maps to a colour: 1 gives green, 0 gives salmon, and anything
                    // else, such as no data yet, gives grey.
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    // The labels are fixed identifiers, not localized text.
                    l.Add(new TE_Display("almostFull", color));

                    val = data_TEBar.val_presence;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("presence", color));

                    val = data_TEBar.val_stop;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("stop", color));
                }

                // Link entries come out as available space, dense, fluid and then saturated, which
                // is not the order of the default link events.
                if (data_TELink != null)
                {
                    val = data_TELink.val_availableSpace;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("availableSpace", color));

                    val = data_TELink.val_dense;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("dense", color));

                    val = data_TELink.val_fluid;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("fluid", color));

                    val = data_TELink.val_saturated;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("saturated", color));
                }

                return l;
            }
            #endregion
            //*****************************************************
            #region Debug for LogicConfig
            //*****************************************************
            public override string ToString()
            {
                // Example: a bar named Entry with a detector from a camera named Cam1 on lane 2
                // and an unnamed camera 5 on lane 1 gives Entry {Cam1,L2} - {C5,L1}.
                String sRet = ToNameString();
                String sNameDetector = "";

                for (int iDetect = 0; iDetect < _listDetector.Count; iDetect++)
                {
                    // An empty name or "?" means the camera has no usable name, so the camera id
                    // is shown instead.
                    if ((_listDetector[iDetect].cameraName != "")&&(_listDetector[iDetect].cameraName !="?"))
                        sNameDetector = _listDetector[iDetect].cameraName;
                    else
                        sNameDetector = "C" + _listDetector[iDetect].cameraId;

                    // Each detector adds a braced pair of camera label and lane id, such as
                    // {C5,L1}.
                    sRet += " {" + sNameDetector + ",L" + _listDetector[iDetect].laneId.ToString() + "}";

                    // The separator goes between entries only, so nothing trails after the last
                    // detector.
                    if (iDetect < _listDetector.Count - 1)
                        sRet += " -";
                }

                return sRet;
            }
            //*****************************************************
            public void SetData_TEBar(Data_LogicConfig.Data_TEBar dataTEBar)
            {
                // Stores the object it is given. SetDataLogicConfig passes a clone from GetClone,
                // and passing null removes the bar entries from GetListTE.
                data_TEBar = dataTEBar;
            }
            //*****************************************************
            public void SetData_TELink(Data_LogicConfig.Data_TELink dataTELink)
            {
                // Replaces any earlier link status. Passing null removes the link entries from
                // GetListTE.
                data_TELink = dataTELink;
            }
            //*****************************************************
            public class TE_Display
            {
                /// <summary>
                /// A plain pair of a label and a colour, as returned by GetListTE.
                /// </summary>
                public string te_texte;
                public Color te_color;

                public TE_Display(string text, Color color)
                {
                    te_texte = text;
                    te_color = color;
                }
            }
            #endregion
        }
        //*********************************************************************
        public class CT_LinkBar_1_1 : CT_LinkBarBase
        {
            #region Attributs
            /// <summary>
            /// Child element names under each LinkBar element, the same names the CT_LinkBar_1_0
            /// class uses.
            /// </summary>
            private const string CFG_NODE_DETECTORLIST = "DetectorList";
            private const string CFG_NODE_TRAFICEVENTLIST = "TraficEventList";
            /// <summary>
            /// Tag of an ordinary event element. The reader compares each child's name with it and
            /// with the common-settings tag.
            /// </summary>
            private const string CFG_NODE_TRAFICEVENT = "TraficEvent";
            private List<CT_Detector> _listDetector = null;
            /// <summary>
            /// Holds the ordinary events and, for links, one common-settings entry marked by its
            /// containCommonThresholds flag.
            /// </summary>
            public List<CT_TraficEvent_1_1> listTraficEvents = null;

            //DataLogicConfig
            private Data_LogicConfig.Data_TEBar data_TEBar = null;
            /// <summary>
            /// Status data is set from outside and read by GetListTE. It is not part of the saved
            /// element.
            /// </summary>
            private Data_LogicConfig.Data_TELink data_TELink = null;
            #endregion
            //*****************************************************
            #region Accesseurs
            public List<CT_Detector> listDetector
            {
                get
                {
                    return _listDetector;
                }
            }
            #endregion
            //*****************************************************
            #region CT_LinkBar
            //*****************************************************
            public CT_LinkBar_1_1(Type type, int id, bool metric)
            {
                // The metric flag is passed to every default event, so distance thresholds start
                // in the unit that flag selects.
                this.type = type;
                this.id = id;
                _listDetector = new List<CT_Detector>();
                listTraficEvents = new List<CT_TraficEvent_1_1>();

                // A link gets a fifth entry holding the common parameters, which is saved as a
                // separate element.
                if (this.type == Type.LINK)
                {
                    // The order differs from CT_LinkBar_1_0: fluid, dense, saturated, available
                    // space, and finally the common parameters.
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_FluidLink(metric));
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_DenseLink(metric));
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_SaturatedLink(metric));
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_AvailableSpaceAtLink(metric));
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_CommonParamLink(metric));
                }
                else
                {
                    // Bars get almost full, presence and stop, each with its own delay and
                    // extension thresholds.
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_AlmostFullBar(metric));
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_PresenceAtBar(metric));
                    listTraficEvents.Add(CT_TraficEvent_1_1.TE_StopAtBar(metric));
                }
            }
            //*****************************************************
            public CT_LinkBar_1_1(XmlNode nodeLinkBar, bool metric)
            {
                //-----------------------
                try
                {
                    // Same attribute parsing as the base class, repeated here. The metric flag
                    // only affects the thresholds read further down.
                    id = int.Parse(XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_ID));
                }
                catch { }
                //-----------------------
                try
                {
                    if (XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_TYPE) == Type.LINK.ToString())
                        type = Type.LINK;
                    else
                        type = Type.BAR;
                }
                catch { }
                //-----------------------
                try
                {
                    name = XML_ATTR_Get(nodeLinkBar, CFG_ATTR_LINKBAR_NAME);
                }
                catch { }
                //-----------------------
                _listDetector = new List<CT_Detector>();
                // A missing DetectorList leaves an empty detector list.
                XmlNode nodeDetectorList = XML_NODE_GetChildNode(nodeLinkBar, CFG_NODE_DETECTORLIST);

                if (nodeDetectorList != null)
                {
                    foreach (XmlNode nodeDetector in XML_NODE_GetChilds(nodeDetectorList))
                    {
                        // File entries bypass the duplicate and lane type checks in AddDetector.
                        _listDetector.Add(new CT_Detector(nodeDetector));
                    }
                }
                //-----------------------
                listTraficEvents = new List<CT_TraficEvent_1_1>();
                // No default events are created while loading. A missing TraficEventList means the
                // item has no events at all.
                XmlNode nodeTraficEventList = XML_NODE_GetChildNode(nodeLinkBar, CFG_NODE_TRAFICEVENTLIST);

                if (nodeTraficEventList != null)
                {
                    foreach (XmlNode nodeTraficEvent in XML_NODE_GetChilds(nodeTraficEventList))
                    {
                        // Children are sorted by element name. Common settings are written under
                        // their own tag, and any other element is skipped.
                        if (nodeTraficEvent.Name == CFG_NODE_TRAFICEVENT)
                        {
                            // Ordinary events are read with the common flag off, so their
                            // thresholds keep commonTreshold false.
                            listTraficEvents.Add(new CT_TraficEvent_1_1(nodeTraficEvent, false, metric));
                        }
                        else if (nodeTraficEvent.Name == CT_TraficEvent_1_1.CFG_NODE_TRAFIC_EVENT_COMMON_SETTINGS)
                        {
                            // The common-settings element carries no Name attribute. After
                            // loading, the entry is therefore marked by containCommonThresholds
                            // rather than by its event kind.
                            listTraficEvents.Add(new CT_TraficEvent_1_1(nodeTraficEvent, true, metric));
                        }
                    }
                }
                //-----------------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // This method also hides the base ToXmlNode. Through a base reference, only id,
                // type and name would be written.
                XmlNode nodeLinkBar = XML_NODE_Create(xmlDoc, CFG_NODE_LINKBAR);
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_ID, id));
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_TYPE, type));
                XML_NODE_AppendAttribute(nodeLinkBar, XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKBAR_NAME, name));

                XmlNode nodeDetectorList = XML_NODE_Create(xmlDoc, CFG_NODE_DETECTORLIST);

                foreach (CT_Detector detector in _listDetector)
                {
                    XML_NODE_AppendChildNode(nodeDetectorList, detector.ToXmlNode(xmlDoc));
                }

                XML_NODE_AppendChildNode(nodeLinkBar, nodeDetectorList);

                //----------------------------------------
                XmlNode nodeTraficEventList = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFICEVENTLIST);

                // A common-settings entry writes its own tag here, so a save and reload keeps it
                // apart from the ordinary events.
                foreach (CT_TraficEvent_1_1 traficEvent in listTraficEvents)
                {
                    XML_NODE_AppendChildNode(nodeTraficEventList, traficEvent.ToXmlNode(xmlDoc));
                }

                XML_NODE_AppendChildNode(nodeLinkBar, nodeTraficEventList);
                //----------------------------------------

                return nodeLinkBar;
            }
            //*****************************************************
            public CT_LinkBarBase ToLinkBarBase()
            {
                // The detached copy holds id, type and name only.
                CT_LinkBarBase linkBarBase = new CT_LinkBarBase();
                linkBarBase.id = id;
                linkBarBase.type = type;
                linkBarBase.name = name;
                return linkBarBase;
            }
            //*****************************************************
            #endregion
            //*****************************************************
            #region Detecteurs
            //*****************************************************
            public bool ExistDetector(CT_Detector detector)
            {
                // Same three-field match as in CT_LinkBar_1_0. The camera name plays no part.
                for (int iCpt = 0; iCpt < _listDetector.Count; iCpt++)
                {
                    if ((_listDetector[iCpt].cameraId == detector.cameraId) &&
                        (_listDetector[iCpt].laneId == detector.laneId) &&
                        (_listDetector[iCpt].laneType == detector.laneType))
                        return true;
                }

                return false;
            }
            //*****************************************************
            public bool AddDetector(CT_Detector detector)
            {
                // A detector counts as a duplicate when camera id, lane id and lane type all
                // match.
                if (ExistDetector(detector))
                    return false;

                // QUEUE lanes may only be added to links and LOOP lanes only to stop bars. Any
                // other combination returns false.
                if ((detector.laneType == Mask.LaneType.QUEUE()) && (type == Type.LINK))
                {
                    _listDetector.Add(detector);
                    return true;
                }

                if ((detector.laneType == Mask.LaneType.LOOP()) && (type == Type.BAR))
                {
                    _listDetector.Add(detector);
                    return true;
                }

                return false;
            }
            //*****************************************************
            public bool RemoveDetector(CT_Detector detector)
            {
                // Removes at most one entry, the first one that matches on camera, lane id and
                // lane type.
                for (int iCpt = 0; iCpt < _listDetector.Count; iCpt++)
                {
                    if ((_listDetector[iCpt].cameraId == detector.cameraId) &&
                        (_listDetector[iCpt].laneId == detector.laneId) &&
                        (_listDetector[iCpt].laneType == detector.laneType))
                    {
                        _listDetector.RemoveAt(iCpt);
                        return true;
                    }
                }

                return false;
            }
            //*****************************************************
            public List<TE_Display> GetListTE()
            {
                // Same labels and colour rule as CT_LinkBar_1_0. No entry is produced for the
                // common parameters.
                List<TE_Display> l = new List<TE_Display>();

                Color color;
                int val;

                // Only one of the two data blocks is set, matching the item type, so only bar or
                // only link entries appear.
                if (data_TEBar != null)
                {
                    val = data_TEBar.val_almostFull;
                    // A status of 2, like any value other than 0 or 1, gives the grey colour.
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("almostFull", color));

                    val = data_TEBar.val_presence;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("presence", color));

                    val = data_TEBar.val_stop;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("stop", color));
                }

                if (data_TELink != null)
                {
                    val = data_TELink.val_availableSpace;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("availableSpace", color));

                    val = data_TELink.val_dense;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("dense", color));

                    val = data_TELink.val_fluid;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("fluid", color));

                    val = data_TELink.val_saturated;
                    color = (val == 1) ? Color.LightGreen : ((val == 0) ? Color.LightSalmon : Color.DarkGray);
                    l.Add(new TE_Display("saturated", color));
                }

                return l;
            }
            #endregion
            //*****************************************************
            #region Debug for LogicConfig
            //*****************************************************
            public override string ToString()
            {
                // Starts from the name or the localized label and appends one braced camera and
                // lane entry per detector.
                String sRet = ToNameString();
                String sNameDetector = "";

                for (int iDetect = 0; iDetect < _listDetector.Count; iDetect++)
                {
                    // A camera name of "?" is treated the same way as an empty one.
                    if ((_listDetector[iDetect].cameraName != "") && (_listDetector[iDetect].cameraName != "?"))
                        sNameDetector = _listDetector[iDetect].cameraName;
                    else
                        sNameDetector = "C" + _listDetector[iDetect].cameraId;

                    sRet += " {" + sNameDetector + ",L" + _listDetector[iDetect].laneId.ToString() + "}";

                    if (iDetect < _listDetector.Count - 1)
                        sRet += " -";
                }

                return sRet;
            }
            //*****************************************************
            public void SetData_TEBar(Data_LogicConfig.Data_TEBar dataTEBar)
            {
                // Replaces any earlier bar status. Passing null removes the bar entries from
                // GetListTE.
                data_TEBar = dataTEBar;
            }
            //*****************************************************
            public void SetData_TELink(Data_LogicConfig.Data_TELink dataTELink)
            {
                // Passing null removes the link entries from GetListTE.
                data_TELink = dataTELink;
            }
            //*****************************************************
            public class TE_Display
            {
                /// <summary>
                /// A separate nested type from the CT_LinkBar_1_0 display class, although the
                /// fields are the same, so values of the two cannot be mixed.
                /// </summary>
                public string te_texte;
                public Color te_color;

                public TE_Display(string text, Color color)
                {
                    te_texte = text;
                    te_color = color;
                }
            }
            #endregion
        }
        #endregion
        //*********************************************************************
        #region CT_LinkBarList
        //*********************************************************************
        public class CT_LinkBarList_1_0
        {
            #region Attributs
            /// <summary>
            /// The same LinkBarList tag is used by the 1_1 list class, so both families write the
            /// same element name.
            /// </summary>
            public const string CFG_NODE_LINKBARLIST = "LinkBarList";
            /// <summary>
            /// Kept sorted by ascending id when filled through Add. The XML constructor appends in
            /// file order instead.
            /// </summary>
            private List<CT_LinkBar_1_0> _linkBarList;
            #endregion
            //*****************************************************
            #region Accesseurs
            //*****************************************************
            public List<CT_LinkBar_1_0> list
            {
                get
                {
                    // Returns the live list, so callers who add to it directly skip the id
                    // ordering that Add keeps.
                    return _linkBarList;
                }
            }
            #endregion
            //*****************************************************
            #region CT_LinkBarList
            //*****************************************************
            public CT_LinkBarList_1_0()
            {
                _linkBarList = new List<CT_LinkBar_1_0>();
            }
            //*****************************************************
            public CT_LinkBarList_1_0(XmlNode nodeLinkBarList)
            {
                _linkBarList = new List<CT_LinkBar_1_0>();
                // Every child of the LinkBarList element becomes a link bar, whatever its element
                // name.
                XmlNodeList nodeLinkBarLinkBarList = XML_NODE_GetChilds(nodeLinkBarList);

                if (nodeLinkBarLinkBarList != null)
                {
                    foreach (XmlNode nodeLinkBarLinkBar in nodeLinkBarLinkBarList)
                    {
                        // Uses List.Add rather than this class's Add, so items keep their file
                        // order instead of being sorted by id.
                        _linkBarList.Add(new CT_LinkBar_1_0(nodeLinkBarLinkBar));
                    }
                }
            }
            //*****************************************************
            public CT_LinkBarList_1_0 GetClone()
            {
                // The list object is new, but it holds the same link bar instances. Editing a bar
                // through the clone also changes the original. Add re-sorts the entries by id.
                CT_LinkBarList_1_0 cloneLinkBarList = new CT_LinkBarList_1_0();

                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    cloneLinkBarList.Add(_linkBarList[iCpt]);
                }

                return cloneLinkBarList;
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Items are written in list order, so a reload brings them back in the same order.
                XmlNode nodeLinkBarList = XML_NODE_Create(xmlDoc, CFG_NODE_LINKBARLIST);

                foreach (CT_LinkBar_1_0 linkBar in _linkBarList)
                {
                    XML_NODE_AppendChildNode(nodeLinkBarList, linkBar.ToXmlNode(xmlDoc));
                }

                return nodeLinkBarList;
            }
            //*****************************************************
            #endregion
            //*****************************************************
            #region Gestion des LinkBar
            //*****************************************************
            public bool Add(CT_LinkBar_1_0 linkBar)
            {
                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    // The list stays sorted by id. The new bar goes before the first entry with a
                    // larger id, so a duplicate id lands after the existing ones. Type is ignored,
                    // so LINK and BAR entries are interleaved by id.
                    if (linkBar.id < _linkBarList[iCpt].id)
                    {
                        _linkBarList.Insert(iCpt, linkBar);
                        return true;
                    }
                }

                // Reached when no stored entry has a larger id, which includes the empty list.
                _linkBarList.Add(linkBar);
                return true;
            }
            //*****************************************************
            public bool RemoveAt(int index)
            {
                // Delegates to List.RemoveAt, which throws for an index outside the list. Unlike
                // GetLinkBarBase, there is no range check here.
                _linkBarList.RemoveAt(index);
                return true;
            }
            //*****************************************************
            public bool ExistId(CT_LinkBarBase.Type type, int id)
            {
                // Both type and id must match, so LINK 3 and BAR 3 are separate entries.
                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    if ((_linkBarList[iCpt].type == type) && (_linkBarList[iCpt].id == id))
                        return true;
                }

                return false;
            }
            //*****************************************************
            public int FindFreeId(CT_LinkBarBase.Type type)
            {
                // Returns the smallest positive id not yet used for this type. For example, with
                // LINK ids 1, 2 and 4 present it returns 3.
                int iCptId = 1;

                // Each pass calls ExistId, which rescans the whole list, so the work grows with
                // the square of the number of used ids of that type.
                while (true)
                {
                    if (ExistId(type, iCptId))
                        iCptId++;
                    else
                        break;
                }

                return iCptId;
            }
            //*****************************************************
            public CT_LinkBar_1_0 FindLinkBar(CT_LinkBarBase.Type type, int id)
            {
                // Returns the stored instance itself, not a copy, or null when none matches. With
                // duplicate entries, the first in list order wins.
                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    if ((_linkBarList[iCpt].id == id) && (_linkBarList[iCpt].type == type))
                        return _linkBarList[iCpt];
                }

                return null;
            }
            //*****************************************************
            public CT_LinkBarBase GetLinkBarBase(int index)
            {
                // An out-of-range index returns null instead of throwing. An in-range index gives
                // a detached copy from ToLinkBarBase.
                if ((index < 0) || (index >= _linkBarList.Count))
                    return null;
                else
                    return _linkBarList[index].ToLinkBarBase();
            }
            //*****************************************************
            public void UpdateLinkBar(CT_LinkBarBase linkbar)
            {
                // Looks for the stored item with the same id and type as the argument, the same
                // pair that equality uses.
                foreach (CT_LinkBar_1_0 curlinkbar in _linkBarList)
                {
                    if ((curlinkbar.id == linkbar.id) && (curlinkbar.type == linkbar.type))
                    {
                        // The name is copied from the stored bar into the caller's object. The
                        // stored list itself is not changed.
                        linkbar.name = curlinkbar.name;
                        // Only the first matching item is used.
                        return;
                    }
                }

            }
            //*****************************************************
            public void SetDataLogicConfig(Data_LogicConfig data_logicconfig)
            {
                // Bars are matched to bar data and links to link data by id alone. The first match
                // wins and receives its own copy of the data.
                foreach (CT_LinkBar_1_0 linkbar in _linkBarList)
                {
                    // Bars are served in this first pass and links in the second. An item of
                    // either type with no matching data keeps whatever status it had before.
                    if (linkbar.type == CT_LinkBarBase.Type.BAR)
                    {
                        foreach (Data_LogicConfig.Data_TEBar dataTEBar in data_logicconfig.ListTEBar)
                        {
                            if (linkbar.id == dataTEBar.id)
                            {
                                linkbar.SetData_TEBar(dataTEBar.GetClone());
                                break;
                            }
                        }
                    }
                }

                // Second pass: link items get link status, matched by id in the same way.
                foreach (CT_LinkBar_1_0 linkbar in _linkBarList)
                {
                    if (linkbar.type == CT_LinkBarBase.Type.LINK)
                    {
                        foreach (Data_LogicConfig.Data_TELink dataTELink in data_logicconfig.ListTELink)
                        {
                            if (linkbar.id == dataTELink.id)
                            {
                                linkbar.SetData_TELink(dataTELink.GetClone());
                                break;
                            }
                        }
                    }
                }
            }
            //*****************************************************
            #endregion
        }
        //*********************************************************************
        public class CT_LinkBarList_1_1
        {
            public const string CFG_NODE_LINKBARLIST = "LinkBarList";
            /// <summary>
            /// Sorted by id when filled through Add, and kept in file order when loaded from XML.
            /// </summary>
            private List<CT_LinkBar_1_1> _linkBarList;

            public List<CT_LinkBar_1_1> list
            {
                // Returns the live list. Edits made through it bypass Add.
                get { return _linkBarList; }
            }

            public CT_LinkBarList_1_1()
            {
                _linkBarList = new List<CT_LinkBar_1_1>();
            }

            /// <summary>
            /// The metric flag is passed to every link bar, so threshold distances are converted
            /// while they are read.
            /// </summary>
            public CT_LinkBarList_1_1(XmlNode nodeLinkBarList, bool metric)
            {
                _linkBarList = new List<CT_LinkBar_1_1>();
                XmlNodeList linkBarList = XML_NODE_GetChilds(nodeLinkBarList);

                if (linkBarList != null)
                {
                    foreach (XmlNode nodeLinkBarLinkBar in linkBarList)
                    {
                        // List.Add keeps the file order here too.
                        _linkBarList.Add(new CT_LinkBar_1_1(nodeLinkBarLinkBar, metric));
                    }
                }
            }

            public CT_LinkBarList_1_1 GetClone()
            {
                // The list is new, but the link bar objects are shared with the source.
                CT_LinkBarList_1_1 cloneLinkBarList = new CT_LinkBarList_1_1();

                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    // Goes through this class's Add, so the clone is sorted by id even if the
                    // source list was still in file order.
                    cloneLinkBarList.Add(_linkBarList[iCpt]);
                }

                return cloneLinkBarList;
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Each link bar writes its own detectors and events under its element.
                XmlNode nodeLinkBarList = XML_NODE_Create(xmlDoc, CFG_NODE_LINKBARLIST);

                foreach (CT_LinkBar_1_1 linkBar in _linkBarList)
                {
                    XML_NODE_AppendChildNode(nodeLinkBarList, linkBar.ToXmlNode(xmlDoc));
                }

                return nodeLinkBarList;
            }

            /// <summary>
            /// Inserts before the first larger id. Example: with ids 1, 4 and 7, a new item with id
            /// 4 lands between the existing 4 and the 7.
            /// </summary>
            public bool Add(CT_LinkBar_1_1 linkBar)
            {
                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    if (linkBar.id < _linkBarList[iCpt].id)
                    {
                        _linkBarList.Insert(iCpt, linkBar);
                        return true;
                    }
                }

                _linkBarList.Add(linkBar);
                return true;
            }

            public bool RemoveAt(int index)
            {
                // Throws from List.RemoveAt for an index outside the list.
                _linkBarList.RemoveAt(index);
                return true;
            }

            /// <summary>
            /// LINK and BAR use separate id spaces.
            /// </summary>
            public bool ExistId(CT_LinkBarBase.Type type, int id)
            {
                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    if ((_linkBarList[iCpt].type == type) && (_linkBarList[iCpt].id == id))
                        return true;
                }

                return false;
            }

            /// <summary>
            /// Example with BAR ids 1, 2 and 3: ExistId is true for 1 to 3 and false for 4, so 4 is
            /// returned. LINK ids are not counted.
            /// </summary>
            public int FindFreeId(CT_LinkBarBase.Type type)
            {
                int iCptId = 1;

                while (true)
                {
                    if (ExistId(type, iCptId))
                        iCptId++;
                    else
                        break;
                }

                return iCptId;
            }

            /// <summary>
            /// Returns the live stored item, or null when none has that type and id.
            /// </summary>
            public CT_LinkBar_1_1 FindLinkBar(CT_LinkBarBase.Type type, int id)
            {
                for (int iCpt = 0; iCpt < _linkBarList.Count; iCpt++)
                {
                    if ((_linkBarList[iCpt].id == id) && (_linkBarList[iCpt].type == type))
                        return _linkBarList[iCpt];
                }

                return null;
            }

            /// <summary>
            /// A negative or too large index gives null.
            /// </summary>
            public CT_LinkBarBase GetLinkBarBase(int index)
            {
                if ((index < 0) || (index >= _linkBarList.Count))
                    return null;
                else
                    return _linkBarList[index].ToLinkBarBase();
            }

            /// <summary>
            /// Matches on id and type, the same pair that equality and FindLinkBar use.
            /// </summary>
            public void UpdateLinkBar(CT_LinkBarBase linkbar)
            {
                foreach (CT_LinkBar_1_1 curlinkbar in _linkBarList)
                {
                    // Only the name flows back to the caller. If no entry matches, the caller's
                    // object is left untouched.
                    if ((curlinkbar.id == linkbar.id) && (curlinkbar.type == linkbar.type))
                    {
                        linkbar.name = curlinkbar.name;
                        return;
                    }
                }
            }

            public void SetDataLogicConfig(Data_LogicConfig data_logicconfig)
            {
                // The first data entry with the same id wins. A copy is stored, so later changes
                // to the source data do not reach the link bar.
                foreach (CT_LinkBar_1_1 linkbar in _linkBarList)
                {
                    // Bars first and links in a second pass. Items without matching data keep
                    // their previous status.
                    if (linkbar.type == CT_LinkBarBase.Type.BAR)
                    {
                        foreach (Data_LogicConfig.Data_TEBar dataTEBar in data_logicconfig.ListTEBar)
                        {
                            if (linkbar.id == dataTEBar.id)
                            {
                                linkbar.SetData_TEBar(dataTEBar.GetClone());
                                break;
                            }
                        }
                    }
                }

                // Link pass: each LINK item takes the first link status entry with its id.
                foreach (CT_LinkBar_1_1 linkbar in _linkBarList)
                {
                    if (linkbar.type == CT_LinkBarBase.Type.LINK)
                    {
                        foreach (Data_LogicConfig.Data_TELink dataTELink in data_logicconfig.ListTELink)
                        {
                            if (linkbar.id == dataTELink.id)
                            {
                                linkbar.SetData_TELink(dataTELink.GetClone());
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region CT_TraficEvents
        /// <summary>
        /// One named integer threshold of a traffic event, made of a kind, a unit and a value.
        /// Instances come either from the TES_ factories, which set per-kind defaults, or from a
        /// saved Threshold element.
        /// </summary>
        public class CT_TraficEventThres_1_0
        {
            /// <summary>
            /// Element and attribute names of a saved threshold.
            /// </summary>
            private const string CFG_NODE_TRAFIC_EVENT_THRESHOLD = "Threshold";
            private const string CFG_ATTR_TRAFIC_EVENT_THRESHOLD_NAME = "Name";
            private const string CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT = "Unit";
            private const string CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE = "Value";

            /// <summary>
            /// Fixed once constructed. Only value is public and editable.
            /// </summary>
            private TraficEventThresholds _thresType;
            public int value;
            /// <summary>
            /// Set from the kind by the factories, or taken from the Unit attribute when loading.
            /// </summary>
            private CT_Units.Unit _unit;

            public static TraficEventThresholds ThresholdsStringToThresholds(string strThreshold)
            {
                // Names are matched exactly against enum member names. An unknown name yields
                // Count, which the switches then treat as the default case.
                for (TraficEventThresholds t = TraficEventThresholds.Link_SatThres1; t < TraficEventThresholds.Count; t++)
                {
                    // CompareTo returns a nonzero result when strThreshold is null, so a null name
                    // also falls through to Count.
                    if (t.ToString().CompareTo(strThreshold) == 0)
                        return t;
                }

                return TraficEventThresholds.Count;
            }

            public TraficEventThresholds thresType
            {
                get { return _thresType; }
            }

            public CT_Units.Unit unit
            {
                get { return _unit; }
            }

            //*****************************************************
            private CT_TraficEventThres_1_0(TraficEventThresholds thres)
            {
                // Private: callers go through the TES_ factories, one for each kind.
                _thresType = thres;

                // A kind added to the enum needs a case here, in ToString and in GetGUIColor.
                // Without them it gets unit None, the "?" label and a transparent colour.
                switch (thres)
                {
                    case TraficEventThresholds.Link_SatThres1:
                        {
                            _unit = CT_Units.Unit.M;
                            // Distance thresholds default to 0. Times default to 2 s and horizons
                            // to 120 s.
                            value = 0;
                        } break;

                    case TraficEventThresholds.Link_SatThres2:
                        {
                            _unit = CT_Units.Unit.M;
                            value = 0;
                        } break;

                    // Saturation times default to 2 s, the same as the fluid time below.
                    case TraficEventThresholds.Link_SatTime1:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 2;
                        } break;

                    case TraficEventThresholds.Link_SatTime2:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 2;
                        } break;

                    // Horizons are the only kinds with a larger cap: GetMaxValue allows at most
                    // 180 for them.
                    case TraficEventThresholds.Link_SatHorizon:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 120;
                        } break;

                    case TraficEventThresholds.Link_FluidThres:
                        {
                            _unit = CT_Units.Unit.M;
                            value = 0;
                        } break;

                    case TraficEventThresholds.Link_FluidTime:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 2;
                        } break;

                    case TraficEventThresholds.Link_FluidHorizon:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 120;
                        } break;

                    // Link occupancy uses a metre distance and a time that starts at 0 s, unlike
                    // the 2 s default of the saturation and fluid times.
                    case TraficEventThresholds.Link_OccThres:
                        {
                            _unit = CT_Units.Unit.M;
                            value = 0;
                        } break;

                    case TraficEventThresholds.Link_OccTime:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 0;
                        } break;

                    // Bar occupancy is the only percentage unit in this family.
                    case TraficEventThresholds.Bar_OccThres:
                        {
                            _unit = CT_Units.Unit.pc;
                            value = 0;
                        } break;

                    case TraficEventThresholds.Bar_OccTime:
                        {
                            _unit = CT_Units.Unit.Sec;
                            value = 0;
                        } break;

                    // Only Count lands here, because every other kind has its own case.
                    default:
                        {
                            _unit = CT_Units.Unit.None;
                            value = 0;
                        } break;
                }
            }
            //*****************************************************
            public override string ToString()
            {
                // Each case looks up the localized text under its own member name, which is the
                // same text as _thresType.ToString(). Kinds without a case show "?".
                Languages languages = new Languages();
                string res = "?";
                switch (_thresType)
                {
                    case TraficEventThresholds.Link_SatThres1:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_SatThres1.ToString());
                        break;
                    case TraficEventThresholds.Link_SatThres2:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_SatThres2.ToString());
                        break;
                    case TraficEventThresholds.Link_SatTime1:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_SatTime1.ToString());
                        break;
                    case TraficEventThresholds.Link_SatTime2:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_SatTime2.ToString());
                        break;
                    case TraficEventThresholds.Link_SatHorizon:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_SatHorizon.ToString());
                        break;
                    case TraficEventThresholds.Link_FluidThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_FluidThres.ToString());
                        break;
                    case TraficEventThresholds.Link_FluidTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_FluidTime.ToString());
                        break;
                    case TraficEventThresholds.Link_FluidHorizon:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_FluidHorizon.ToString());
                        break;
                    case TraficEventThresholds.Link_OccThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_OccThres.ToString());
                        break;
                    case TraficEventThresholds.Link_OccTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_OccTime.ToString());
                        break;
                    case TraficEventThresholds.Bar_OccThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_OccThres.ToString());
                        break;
                    case TraficEventThresholds.Bar_OccTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_OccTime.ToString());
                        break;
                    default:
                        res = "?";
                        break;
                }
                // The result has the form label (unit), with the unit taken from the unit
                // property.
                return res + " (" + CT_Units.UnitToDisplayString(unit) + ")";
            }

            /// <summary>
            /// Groups the kinds by colour: saturation salmon, fluid green, occupancy blue. Count
            /// gets Transparent.
            /// </summary>
            public Color GetGUIColor()
            {
                switch (_thresType)
                {
                    case TraficEventThresholds.Link_SatThres1:
                    case TraficEventThresholds.Link_SatThres2:
                    case TraficEventThresholds.Link_SatTime1:
                    case TraficEventThresholds.Link_SatTime2:
                    case TraficEventThresholds.Link_SatHorizon:
                        return Color.LightSalmon;

                    case TraficEventThresholds.Link_FluidThres:
                    case TraficEventThresholds.Link_FluidTime:
                    case TraficEventThresholds.Link_FluidHorizon:
                        return Color.LightGreen;

                    case TraficEventThresholds.Link_OccThres:
                    case TraficEventThresholds.Link_OccTime:
                    case TraficEventThresholds.Bar_OccThres:
                    case TraficEventThresholds.Bar_OccTime:
                        return Color.LightBlue;

                    default:
                        return Color.Transparent;
                }
            }
            //*****************************************************
            public int GetMaxValue()
            {
                switch (_thresType)
                {
                    // Horizon thresholds are capped at 180 and every other threshold at 3600, the
                    // same value that caps times at one hour of seconds.
                    case TraficEventThresholds.Link_SatHorizon:
                    case TraficEventThresholds.Link_FluidHorizon:
                        return 180;

                    default:
                        return 3600;
                }
            }
            //*****************************************************
            public int GetMinValue()
            {
                // The lower bound is 0 for every kind.
                return 0;
            }
            //*****************************************************
            public CT_TraficEventThres_1_0(XmlNode nodeThreshold)
            {
                //-----------------------
                try
                {
                    // Unlike the factory path, loading takes the unit from the file rather than
                    // from the kind, so the two can disagree.
                    string strName = XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_NAME);
                    // An unknown name gives Count. ToString then shows "?" for it and GetGUIColor
                    // returns Transparent.
                    _thresType = ThresholdsStringToThresholds(strName);
                }
                catch { }
                //-----------------------
                try
                {
                    string strUnit = XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT);
                    // If reading or converting the unit throws, _unit keeps its default value.
                    _unit = CT_Units.StringToUnit(strUnit);
                }
                catch { }
                //-----------------------
                try
                {
                    // A missing or invalid value keeps the field default of 0.
                    value = int.Parse(XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE));
                }
                catch { }
                //-----------------------
            }

            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Writes kind, unit and value exactly as held, with no unit conversion.
                XmlNode nodeThreshold = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT_THRESHOLD);

                XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_NAME, _thresType));
                XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT, _unit));
                XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE, value));

                return nodeThreshold;
            }

            //*************************************************************
            // Global Static Functions
            //*************************************************************
            public static CT_TraficEventThres_1_0 TES_Link_SatThres1()
            {
                // Each factory builds a threshold of one kind, with that kind's default unit and
                // value taken from the private constructor.
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_SatThres1);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_SatThres2()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_SatThres2);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_SatTime1()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_SatTime1);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_SatTime2()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_SatTime2);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_SatHorizon()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_SatHorizon);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_FluidThres()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_FluidThres);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_FluidTime()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_FluidTime);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_FluidHorizon()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_FluidHorizon);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_OccThres()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_OccThres);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Link_OccTime()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Link_OccTime);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Bar_OccThres()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Bar_OccThres);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_0 TES_Bar_OccTime()
            {
                return new CT_TraficEventThres_1_0(TraficEventThresholds.Bar_OccTime);
            }
            //*****************************************************
            public enum TraficEventThresholds
            {
                /// <summary>
                /// The member names are both the Name attribute text and the language resource
                /// keys. Renaming one breaks loading and labels alike.
                /// </summary>
                Link_SatThres1,
                Link_SatThres2,
                Link_SatTime1,
                Link_SatTime2,
                Link_SatHorizon,
                Link_FluidThres,
                Link_FluidTime,
                Link_FluidHorizon,
                Link_OccThres,
                Link_OccTime,
                Bar_OccThres,
                Bar_OccTime,
                /// <summary>
                /// Marks the end of the range: the parse loop stops before it, and it stands for an
                /// unknown name.
                /// </summary>
                Count
            };
        }
        //*********************************************************************
        public class CT_TraficEventThres_1_1
        {
            private const string CFG_NODE_TRAFIC_EVENT_THRESHOLD = "Threshold";
            private const string CFG_ATTR_TRAFIC_EVENT_THRESHOLD_NAME = "Name";
            private const string CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT = "Unit";
            private const string CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE = "Value";

            /// <summary>
            /// True for thresholds loaded under a common-settings element. Only the XML constructor
            /// sets it, so thresholds built by the factories keep false.
            /// </summary>
            public bool commonTreshold = false;
            /// <summary>
            /// Set only by the private constructor. The XML constructor uses its metric argument
            /// directly and leaves this field false.
            /// </summary>
            private bool _metric;
            private TraficEventThresholds _thresType;
            /// <summary>
            /// Held in the in-memory unit: feet for distances converted in imperial mode, otherwise
            /// the unit stored in the file.
            /// </summary>
            public int value;
            private CT_Units.Unit _unit;
            public static TraficEventThresholds ThresholdsStringToThresholds(string strThreshold)
            {
                // Matching is exact and case-sensitive. An unknown name returns Count, which gets
                // unit None in the constructors and the "?" label in ToString.
                for (TraficEventThresholds t = TraficEventThresholds.HorizonTime; t < TraficEventThresholds.Count; t++)
                {
                    // CompareTo returns nonzero for a null name, so null also ends at Count.
                    if (t.ToString().CompareTo(strThreshold) == 0)
                        return t;
                }

                return TraficEventThresholds.Count;
            }

            public TraficEventThresholds thresType
            {
                get { return _thresType; }
            }

            public CT_Units.Unit unit
            {
                get { return _unit; }
            }

            //*****************************************************
            private CT_TraficEventThres_1_1(TraficEventThresholds thres, bool metric)
            {
                // The metric flag changes only Link_UpperFluidThres. The other distance kinds
                // start as metres in either mode. In imperial mode they come back as feet only
                // after a save and reload: a 60 m default is saved as 60 and reloads as round(60 ×
                // 3.28084) = 197 ft.
                _metric = metric;
                _thresType = thres;

                switch (thres)
                {
                    // The common horizon time defaults to 120 s.
                    case TraficEventThresholds.HorizonTime:
                        _unit = CT_Units.Unit.Sec;
                        value = 120;
                        break;

                    case TraficEventThresholds.Link_UpperFluidThres:
                        // Only this threshold picks its default unit from the metric flag: 30 m in
                        // metric mode, 100 ft in imperial mode.
                        if (_metric) {
                            _unit = CT_Units.Unit.M;
                            value = 30;
                        }
                        else 
                        {
                            // Starts in feet, so it is converted to metres when saved: round(100 ×
                            // 0.3048) = round(30.48) = 30 m.
                            _unit = CT_Units.Unit.Foot;
                            value = 100;
                        }
                            break;

                    // Both fluid times default to 3 s.
                    case TraficEventThresholds.Link_UpperFluidTime:
                    case TraficEventThresholds.Link_LowerFluidTime:
                        _unit = CT_Units.Unit.Sec;
                        value = 3;
                        break;

                    case TraficEventThresholds.Link_UpperSatThres:
                        // Saturation thresholds default to 60 m upper and 10 m lower, with times
                        // of 30 s and 3 s.
                        _unit = CT_Units.Unit.M;
                        value = 60;
                        break;
                    case TraficEventThresholds.Link_LowerSatThres:
                        _unit = CT_Units.Unit.M;
                        value = 10;
                        break;
                    case TraficEventThresholds.Link_UpperSatTime:
                        _unit = CT_Units.Unit.Sec;
                        value = 30;
                        break;

                    case TraficEventThresholds.Link_LowerSatTime:
                        _unit = CT_Units.Unit.Sec;
                        value = 3;
                        break;

                    // Available space defaults to 10 m, with a delay and an extension of 0 s
                    // below.
                    case TraficEventThresholds.Link_AvailableSpaceThres:
                        _unit = CT_Units.Unit.M;
                        value = 10;
                        break;

                    case TraficEventThresholds.Link_AvailableSpaceDelay:
                    case TraficEventThresholds.Link_AvailableSpaceExtend:
                        _unit = CT_Units.Unit.Sec;
                        value = 0;
                        break;

                    // 50 percent, half of the cap of 100 that GetMaxValue gives this kind.
                    case TraficEventThresholds.Bar_OccThres:
                        _unit = CT_Units.Unit.pc;
                        value = 50;
                        break;

                    // Every bar delay and extension time defaults to 0 s.
                    case TraficEventThresholds.Bar_OccExtend:
                    case TraficEventThresholds.Bar_OccDelay:
                    case TraficEventThresholds.Bar_PresenceExtend:
                    case TraficEventThresholds.Bar_PresenceDelay:
                    case TraficEventThresholds.Bar_StopExtend:
                    case TraficEventThresholds.Bar_StopDelay:
                        _unit = CT_Units.Unit.Sec;
                        value = 0;
                        break;

                    // Only Count lands here.
                    default:
                        _unit = CT_Units.Unit.None;
                        value = 0;
                        break;
                }
            }
            //*****************************************************
            public override string ToString()
            {
                // Each case passes its own member name, so the resource key always equals the enum
                // text.
                Languages languages = new Languages();
                string res = "?";
                switch (_thresType)
                {
                    case TraficEventThresholds.HorizonTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.HorizonTime.ToString());
                        break;
                    case TraficEventThresholds.Link_UpperFluidThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_UpperFluidThres.ToString());
                        break;
                    case TraficEventThresholds.Link_UpperFluidTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_UpperFluidTime.ToString());
                        break;
                    case TraficEventThresholds.Link_LowerFluidTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_LowerFluidTime.ToString());
                        break;
                    case TraficEventThresholds.Link_UpperSatThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_UpperSatThres.ToString());
                        break;
                    case TraficEventThresholds.Link_LowerSatThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_LowerSatThres.ToString());
                        break;
                    case TraficEventThresholds.Link_UpperSatTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_UpperSatTime.ToString());
                        break;
                    case TraficEventThresholds.Link_LowerSatTime:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_LowerSatTime.ToString());
                        break;

                    case TraficEventThresholds.Link_AvailableSpaceThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_AvailableSpaceThres.ToString());
                        break;
                    case TraficEventThresholds.Link_AvailableSpaceExtend:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_AvailableSpaceExtend.ToString());
                        break;
                    case TraficEventThresholds.Link_AvailableSpaceDelay:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Link_AvailableSpaceDelay.ToString());
                        break;

                    case TraficEventThresholds.Bar_OccThres:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_OccThres.ToString());
                        break;
                    case TraficEventThresholds.Bar_OccExtend:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_OccExtend.ToString());
                        break;
                    case TraficEventThresholds.Bar_OccDelay:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_OccDelay.ToString());
                        break;
                    case TraficEventThresholds.Bar_PresenceExtend:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_PresenceExtend.ToString());
                        break;
                    case TraficEventThresholds.Bar_PresenceDelay:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_PresenceDelay.ToString());
                        break;
                    case TraficEventThresholds.Bar_StopExtend:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_StopExtend.ToString());
                        break;
                    case TraficEventThresholds.Bar_StopDelay:
                        res = languages.dialogs.cfgLogicConfig.GetString(TraficEventThresholds.Bar_StopDelay.ToString());
                        break;
                    default:
                        res = "?";
                        break;
                }
                // The unit in the label is the in-memory unit, so an imperial distance is labelled
                // with the Foot unit.
                return res + " (" + CT_Units.UnitToDisplayString(unit) + ")";
            }

            /// <summary>
            /// Six colour groups: saturation salmon, available space blue, fluid green, bar
            /// occupancy cyan, presence coral and stop pink. HorizonTime and Count have no case and
            /// get LightGray.
            /// </summary>
            public Color GetGUIColor()
            {
                switch (_thresType)
                {
                    case TraficEventThresholds.Link_UpperSatThres:
                    case TraficEventThresholds.Link_LowerSatThres:
                    case TraficEventThresholds.Link_UpperSatTime:
                    case TraficEventThresholds.Link_LowerSatTime:
                        return Color.LightSalmon;

                    case TraficEventThresholds.Link_AvailableSpaceThres:
                    case TraficEventThresholds.Link_AvailableSpaceDelay:
                    case TraficEventThresholds.Link_AvailableSpaceExtend:
                        return Color.LightBlue;

                    case TraficEventThresholds.Link_UpperFluidThres:
                    case TraficEventThresholds.Link_UpperFluidTime:
                    case TraficEventThresholds.Link_LowerFluidTime:
                        return Color.LightGreen;

                    case TraficEventThresholds.Bar_OccThres:
                    case TraficEventThresholds.Bar_OccExtend:
                    case TraficEventThresholds.Bar_OccDelay:
                        return Color.LightCyan;

                    case TraficEventThresholds.Bar_PresenceExtend:
                    case TraficEventThresholds.Bar_PresenceDelay:
                        return Color.LightCoral;

                    case TraficEventThresholds.Bar_StopExtend:
                    case TraficEventThresholds.Bar_StopDelay:
                        return Color.LightPink;
                    default:
                        return Color.LightGray;
                }
            }
            //*****************************************************
            public int GetMaxValue()
            {
                switch (_thresType)
                {
                    
                    // Bar occupancy is a percentage, so it is capped at 100. The other thresholds
                    // are capped at 3600.
                    case TraficEventThresholds.Bar_OccThres:
                        return 100;

                    default:
                        return 3600;
                }
            }
            //*****************************************************
            public int GetMinValue()
            {
                // The lower bound is 0 for every kind.
                return 0;
            }
            //*****************************************************
            public CT_TraficEventThres_1_1(XmlNode nodeThreshold, bool commonThres, bool metric)
            {
                // The common flag comes from the parent element, not from the threshold element
                // itself.
                commonTreshold = commonThres;
                //-----------------------
                try
                {
                    string strName = XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_NAME);
                    _thresType = ThresholdsStringToThresholds(strName);
                }
                catch { }
                //-----------------------
                try
                {
                    string strUnit = XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT);
                    // The unit is first taken exactly as written in the file.
                    _unit = CT_Units.StringToUnit(strUnit);
                    // The file only ever holds M. In imperial mode a distance threshold is
                    // relabelled Foot here, and the value conversion below depends on this relabel
                    // happening first.
                    if (_unit == CT_Units.Unit.M && !metric)
                    {
                        _unit = CT_Units.Unit.Foot;
                    }
                }
                catch { }
                //-----------------------
                try {
                    // Thresholds are always stored in metres, so in imperial mode the value is
                    // turned into feet on load and rounded: 30 m gives 98.43, rounded to 98 ft.
                    if (_unit == CT_Units.Unit.Foot && !metric)
                        value = (int)Math.Round(int.Parse(XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE)) * 3.28084f);
                    else
                        value = int.Parse(XML_ATTR_Get(nodeThreshold, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE));
                } catch { }
                //-----------------------
            }

            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The Name is written first, then unit and value from one of two branches.
                XmlNode nodeThreshold = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT_THRESHOLD);

                XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_NAME, _thresType));
                // The test is on the unit alone, not on a metric flag. Any Foot threshold is
                // turned back into metres here.
                if (_unit == CT_Units.Unit.Foot)
                {
                    XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT, (CT_Units.Unit.M)));
                    // This reverses the conversion on load, so the file always holds metres,
                    // rounded: 98 ft gives 29.87, rounded to 30 m. A load and save in imperial
                    // mode therefore keeps the value.
                    XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE, (int)Math.Round(value * 0.30480f))); 
                }
                else
                { 
                    // Metres, seconds and percentages are written unchanged, including metre
                    // values that the factories created in imperial mode.
                    XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_UNIT, _unit));
                    XML_NODE_AppendAttribute(nodeThreshold, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_THRESHOLD_VALUE, value));
                }
                return nodeThreshold;
            }

            //*************************************************************
            // Global Static Functions
            //*************************************************************
            public static CT_TraficEventThres_1_1 TES_Link_HorizonTime(bool metric)
            {
                // The factories differ only in the kind they pass. Defaults come from the private
                // constructor's switch.
                return new CT_TraficEventThres_1_1(TraficEventThresholds.HorizonTime, metric);
            }
            public static CT_TraficEventThres_1_1 TES_Link_UpperFluidThres(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_UpperFluidThres, metric);
            }
            public static CT_TraficEventThres_1_1 TES_Link_UpperFluidTime(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_UpperFluidTime, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_LowerFluidTime(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_LowerFluidTime, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_UpperSatThres(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_UpperSatThres, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_LowerSatThres(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_LowerSatThres, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_UpperSatTime(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_UpperSatTime, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_LowerSatTime(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_LowerSatTime, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_AvailableSpaceThres(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_AvailableSpaceThres, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_AvailableSpaceDelay(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_AvailableSpaceDelay, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Link_AvailableSpaceExtend(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Link_AvailableSpaceExtend, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Bar_OccThres(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_OccThres, metric);
            }
            //****************
            public static CT_TraficEventThres_1_1 TES_Bar_OccExtend(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_OccExtend, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Bar_OccDelay(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_OccDelay, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Bar_PresenceExtend(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_PresenceExtend, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Bar_PresenceDelay(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_PresenceDelay, metric);
            }
            //****************
            public static CT_TraficEventThres_1_1 TES_Bar_StopExtend(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_StopExtend, metric);
            }
            //*****************************************************
            public static CT_TraficEventThres_1_1 TES_Bar_StopDelay(bool metric)
            {
                return new CT_TraficEventThres_1_1(TraficEventThresholds.Bar_StopDelay, metric);
            }
            //*****************************************************
            public enum TraficEventThresholds
            {
                /// <summary>
                /// The names are saved as the Name attribute and used as language keys. The loop in
                /// ThresholdsStringToThresholds runs from HorizonTime up to Count.
                /// </summary>
                HorizonTime,
                Link_UpperFluidThres,
                Link_UpperFluidTime,
                Link_LowerFluidTime,
                Link_UpperSatThres,
                Link_LowerSatThres,
                Link_UpperSatTime,
                Link_LowerSatTime,
                Link_AvailableSpaceThres,
                Link_AvailableSpaceDelay,
                Link_AvailableSpaceExtend,
                Bar_OccThres,
                Bar_OccExtend,
                Bar_OccDelay,
                Bar_PresenceExtend,
                Bar_PresenceDelay,
                Bar_StopExtend,
                Bar_StopDelay,
                Count
            };
        }
        //*********************************************************************
        public class CT_TraficEventBase_1_0
        {
            /// <summary>
            /// Tag and name attribute of a saved event. They are protected so the derived event
            /// class writes the same names.
            /// </summary>
            protected const string CFG_NODE_TRAFIC_EVENT = "TraficEvent";
            protected const string CFG_ATTR_TRAFIC_EVENT_NAME = "Name";

            /// <summary>
            /// The only state here, the event kind. Equality compares this field alone.
            /// </summary>
            public TraficEvent traficEvent;

            public static TraficEvent TraficEventStringToTraficEvent(string strTraficEvent)
            {
                // An unknown or missing name maps to Count, which GetLinkBarType reports as BAR.
                for (TraficEvent t = TraficEvent.PresenceAtBar; t < TraficEvent.Count; t++)
                {
                    // CompareTo gives nonzero for a null name, so a null name returns Count.
                    if (t.ToString().CompareTo(strTraficEvent) == 0)
                        return t;
                }

                return TraficEvent.Count;
            }

            /// <summary>
            /// Lets derived constructors set traficEvent themselves. Until they do, it holds
            /// PresenceAtBar, the zero value.
            /// </summary>
            protected CT_TraficEventBase_1_0()
            {
            }
            //*****************************************************
            public CT_TraficEventBase_1_0(TraficEvent traficEvent)
            {
                this.traficEvent = traficEvent;
            }
            //*****************************************************
            public CT_TraficEventBase_1_0(XmlNode nodeTraficEvent)
            {
                //-----------------------
                try
                {
                    // A failed read leaves traficEvent at PresenceAtBar, the zero value, not at
                    // Count.
                    string strTraficEventName = XML_ATTR_Get(nodeTraficEvent, CFG_ATTR_TRAFIC_EVENT_NAME);
                    traficEvent = TraficEventStringToTraficEvent(strTraficEventName);
                }
                catch { }
                //-----------------------
            }
            //*****************************************************
            public CT_LinkBarBase.Type GetLinkBarType()
            {
                // Maps each kind to the item type it belongs to. The first three kinds are bar
                // events and the next four are link events.
                switch (traficEvent)
                {
                    case TraficEvent.PresenceAtBar:
                    case TraficEvent.StopAtBar:
                    case TraficEvent.AlmostFullBar:
                        return CT_LinkBarBase.Type.BAR;

                    case TraficEvent.SaturatedLink:
                    case TraficEvent.FluidLink:
                    case TraficEvent.DenseLink:
                    case TraficEvent.AvailableSpaceAtLink:
                        return CT_LinkBarBase.Type.LINK;

                    default:
                        return CT_LinkBarBase.Type.BAR;
                }
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Writes only the Name. The derived event class adds the thresholds.
                XmlNode nodeTraficEvent = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT);
                XML_NODE_AppendAttribute(nodeTraficEvent, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_NAME, traficEvent));
                return nodeTraficEvent;
            }
            //*****************************************************
            public override string ToString()
            {
                // Returns the enum member name. Situations save this text as TraficEvent1 or
                // TraficEvent2, and TraficEventStringToTraficEvent parses it back.
                return traficEvent.ToString();
            }
            //*****************************************************
            public static bool operator ==(CT_TraficEventBase_1_0 a, CT_TraficEventBase_1_0 b)
            {
                // Two nulls are equal and one null is not. Otherwise only the kind matters.
                if (((object)a == null) && ((object)b == null))
                    return true;

                if (((object)a == null) || ((object)b == null))
                    return false;

                try
                {
                    return (a.traficEvent == b.traficEvent);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Mirror of == for nulls, then a difference of kind.
            /// </summary>
            public static bool operator !=(CT_TraficEventBase_1_0 a, CT_TraficEventBase_1_0 b)
            {
                if (((object)a == null) && ((object)b == null))
                    return false;

                if (((object)a == null) || ((object)b == null))
                    return true;

                try
                {
                    return (a.traficEvent != b.traficEvent);
                }
                catch
                {
                    return false;
                }
            }
            public override bool Equals(object obj)
            {
                try
                {
                    // If obj is not this type the cast throws, which yields false.
                    return (((CT_TraficEventBase_1_0)obj).traficEvent == traficEvent);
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
            //*****************************************************
            public enum TraficEvent
            {
                /// <summary>
                /// Names are saved and parsed as text, so renaming a member stops existing files
                /// from loading that event.
                /// </summary>
                PresenceAtBar,
                StopAtBar,
                AlmostFullBar,
                SaturatedLink,
                FluidLink,
                DenseLink,
                AvailableSpaceAtLink,
                Count
            };
        }
        /// <summary>
        /// Same event identity as CT_TraficEventBase_1_0 plus one extra kind, CommonParamLink. The
        /// two enums are separate types, so values cannot be mixed between the families.
        /// </summary>
        public class CT_TraficEventBase_1_1
        {
            #region constante (xmlTag)
            /// <summary>
            /// Both tags are public, and CT_LinkBar_1_1 reads the common-settings tag through
            /// CT_TraficEvent_1_1 to tell the two element kinds apart.
            /// </summary>
            public const string CFG_NODE_TRAFIC_EVENT = "TraficEvent";
            public const string CFG_NODE_TRAFIC_EVENT_COMMON_SETTINGS = "TraficEventCommonsettings";
            protected const string CFG_ATTR_TRAFIC_EVENT_NAME = "Name";
            #endregion
            public TraficEvent traficEvent;

            public static TraficEvent TraficEventStringToTraficEvent(string strTraficEvent)
            {
                // Covers CommonParamLink too, because it comes before Count.
                for (TraficEvent t = TraficEvent.PresenceAtBar; t < TraficEvent.Count; t++)
                {
                    if (t.ToString().CompareTo(strTraficEvent) == 0)
                        return t;
                }

                return TraficEvent.Count;
            }

            /// <summary>
            /// Leaves traficEvent at PresenceAtBar for derived constructors to set.
            /// </summary>
            protected CT_TraficEventBase_1_1()
            {
            }
            //*****************************************************
            public CT_TraficEventBase_1_1(TraficEvent traficEvent)
            {
                this.traficEvent = traficEvent;
            }
            //*****************************************************
            public CT_TraficEventBase_1_1(XmlNode nodeTraficEvent)
            {
                //-----------------------
                try
                {
                    // A read failure leaves PresenceAtBar.
                    string strTraficEventName = XML_ATTR_Get(nodeTraficEvent, CFG_ATTR_TRAFIC_EVENT_NAME);
                    traficEvent = TraficEventStringToTraficEvent(strTraficEventName);
                }
                catch { }
                //-----------------------
            }
            //*****************************************************
            public CT_LinkBarBase.Type GetLinkBarType()
            {
                // CommonParamLink has no case here and so reports BAR, just like Count.
                switch (traficEvent)
                {
                    case TraficEvent.PresenceAtBar:
                    case TraficEvent.StopAtBar:
                    case TraficEvent.AlmostFullBar:
                        return CT_LinkBarBase.Type.BAR;

                    case TraficEvent.SaturatedLink:
                    case TraficEvent.FluidLink:
                    case TraficEvent.DenseLink:
                    case TraficEvent.AvailableSpaceAtLink:
                        return CT_LinkBarBase.Type.LINK;

                    default:
                        return CT_LinkBarBase.Type.BAR;
                }
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Always writes the ordinary tag. Only the derived event class can write the
                // common-settings tag.
                XmlNode nodeTraficEvent = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT);
                XML_NODE_AppendAttribute(nodeTraficEvent, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_NAME, traficEvent));
                return nodeTraficEvent;
            }
            //*****************************************************
            public override string ToString()
            {
                // The enum name, the same text that situations save.
                return traficEvent.ToString();
            }
            //*****************************************************
            public static bool operator ==(CT_TraficEventBase_1_1 a, CT_TraficEventBase_1_1 b)
            {
                // Equality is by kind only.
                if (((object)a == null) && ((object)b == null))
                    return true;

                if (((object)a == null) || ((object)b == null))
                    return false;

                try
                {
                    return (a.traficEvent == b.traficEvent);
                }
                catch
                {
                    return false;
                }
            }
            public static bool operator !=(CT_TraficEventBase_1_1 a, CT_TraficEventBase_1_1 b)
            {
                if (((object)a == null) && ((object)b == null))
                    return false;

                if (((object)a == null) || ((object)b == null))
                    return true;

                try
                {
                    return (a.traficEvent != b.traficEvent);
                }
                catch
                {
                    return false;
                }
            }
            public override bool Equals(object obj)
            {
                try
                {
                    // If obj is not this type the cast throws, which yields false.
                    return ((CT_TraficEventBase_1_1)obj).traficEvent == traficEvent;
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
            //*****************************************************
            public enum TraficEvent
            {
                /// <summary>
                /// CommonParamLink sits last before Count, so the name parse loop reaches it.
                /// </summary>
                PresenceAtBar,
                StopAtBar,
                AlmostFullBar,
                SaturatedLink,
                FluidLink,
                DenseLink,
                AvailableSpaceAtLink,
                CommonParamLink,
                Count
            };
        }
        //*********************************************************************
        public class CT_TraficEvent_1_0 : CT_TraficEventBase_1_0
        {
            /// <summary>
            /// Thresholds in save order. ToXmlNode walks this list, so it has to be non-null when
            /// the event is saved.
            /// </summary>
            public List<CT_TraficEventThres_1_0> thresList;
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_PresenceAtBar()
            {
                // Each factory calls the kind constructor, which fills in the default thresholds
                // for that kind.
                return new CT_TraficEvent_1_0(TraficEvent.PresenceAtBar);
            }
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_StopAtBar()
            {
                return new CT_TraficEvent_1_0(TraficEvent.StopAtBar);
            }
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_AlmostFullBar()
            {
                return new CT_TraficEvent_1_0(TraficEvent.AlmostFullBar);
            }
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_FluidLink()
            {
                return new CT_TraficEvent_1_0(TraficEvent.FluidLink);
            }
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_DenseLink()
            {
                return new CT_TraficEvent_1_0(TraficEvent.DenseLink);
            }
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_SaturatedLink()
            {
                return new CT_TraficEvent_1_0(TraficEvent.SaturatedLink);
            }
            //*****************************************************
            public static CT_TraficEvent_1_0 TE_AvailableSpaceAtLink()
            {
                return new CT_TraficEvent_1_0(TraficEvent.AvailableSpaceAtLink);
            }
            //*****************************************************
            public CT_TraficEvent_1_0(TraficEvent traficEvent)
            {
                // The implicit base call here is the protected parameterless constructor, so the
                // kind is assigned directly.
                this.traficEvent = traficEvent;
                thresList = new List<CT_TraficEventThres_1_0>();

                // DenseLink, PresenceAtBar and StopAtBar start with an empty threshold list.
                switch (traficEvent)
                {
                    // Fluid: a distance, a time and a horizon.
                    case TraficEvent.FluidLink:
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_FluidThres());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_FluidTime());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_FluidHorizon());
                        break;

                    // Saturation: two distances, two times and a horizon, five thresholds in all.
                    case TraficEvent.SaturatedLink:
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_SatThres1());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_SatThres2());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_SatTime1());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_SatTime2());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_SatHorizon());
                        break;

                    // Available space uses the link occupancy distance and time.
                    case TraficEvent.AvailableSpaceAtLink:
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_OccThres());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Link_OccTime());
                        break;

                    // Almost full uses the bar occupancy percentage and time.
                    case TraficEvent.AlmostFullBar:
                        thresList.Add(CT_TraficEventThres_1_0.TES_Bar_OccThres());
                        thresList.Add(CT_TraficEventThres_1_0.TES_Bar_OccTime());
                        break;

                    // Count has no case either, so it also gets an empty threshold list.
                    case TraficEvent.DenseLink:
                        break;
                }
            }
            //*****************************************************
            public CT_TraficEvent_1_0(XmlNode nodeTraficEvent)
            {
                // If the name read fails, thresList stays null, because it is only created after
                // the name has been read.
                try
                {
                    // Reads the name itself rather than calling the base XmlNode constructor.
                    string strTraficEventName = XML_ATTR_Get(nodeTraficEvent, CFG_ATTR_TRAFIC_EVENT_NAME);
                    traficEvent = TraficEventStringToTraficEvent(strTraficEventName);
                    thresList = new List<CT_TraficEventThres_1_0>();

                    // Every child becomes a threshold, whatever its element name, in file order.
                    XmlNodeList nodeList = XML_NODE_GetChilds(nodeTraficEvent);

                    if (nodeList != null)
                    {
                        foreach (XmlNode node in nodeList)
                        {
                            // Thresholds come only from the file. Kinds missing from it are not
                            // added back with their defaults.
                            thresList.Add(new CT_TraficEventThres_1_0(node));
                        }
                    }
                }
                catch { }
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Declared without override, so it hides the base ToXmlNode. Through a base
                // reference, only the name would be written.
                XmlNode nodeTraficEvent = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT);
                XML_NODE_AppendAttribute(nodeTraficEvent, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_NAME, traficEvent));

                foreach (CT_TraficEventThres_1_0 thres in thresList)
                {
                    XML_NODE_AppendChildNode(nodeTraficEvent, thres.ToXmlNode(xmlDoc));
                }

                return nodeTraficEvent;
            }
            //*****************************************************
            public CT_TraficEventBase_1_0 GetTraficEventBase()
            {
                // Returns a new base object holding only the kind, which is the form that a
                // situation's event fields hold.
                return new CT_TraficEventBase_1_0(traficEvent);
            }
        }
        //*********************************************************************
        public class CT_TraficEvent_1_1 : CT_TraficEventBase_1_1
        {
            /// <summary>
            /// Thresholds in save and display order.
            /// </summary>
            public List<CT_TraficEventThres_1_1> thresList;
            /// <summary>
            /// True only when the kind constructor is given CommonParamLink, or when the reader is
            /// told it found the common-settings tag.
            /// </summary>
            public bool containCommonThresholds = false;
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_PresenceAtBar(bool metric)
            {
                // Each factory forwards the metric flag to the kind constructor.
                return new CT_TraficEvent_1_1(TraficEvent.PresenceAtBar, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_StopAtBar(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.StopAtBar, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_AlmostFullBar(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.AlmostFullBar, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_CommonParamLink(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.CommonParamLink, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_FluidLink(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.FluidLink, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_DenseLink(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.DenseLink, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_SaturatedLink(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.SaturatedLink, metric);
            }
            //*****************************************************
            public static CT_TraficEvent_1_1 TE_AvailableSpaceAtLink(bool metric)
            {
                return new CT_TraficEvent_1_1(TraficEvent.AvailableSpaceAtLink, metric);
            }
            //*****************************************************
            public CT_TraficEvent_1_1(TraficEvent traficEvent, bool metric)
            {
                // The protected parameterless base constructor runs first, and then the kind is
                // assigned here.
                this.traficEvent = traficEvent;
                thresList = new List<CT_TraficEventThres_1_1>();

                // The order of thresholds added here is the order they are saved and shown in.
                // DenseLink has no thresholds.
                switch (traficEvent)
                {
                    // The common entry holds just the horizon time, which defaults to 120 s.
                    case TraficEvent.CommonParamLink:
                        containCommonThresholds = true;
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_HorizonTime(metric));
                        break;

                    // Fluid: one distance and two times.
                    case TraficEvent.FluidLink:
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_UpperFluidThres(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_UpperFluidTime(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_LowerFluidTime(metric));
                        break;

                    // Saturation: upper and lower distances, then upper and lower times.
                    case TraficEvent.SaturatedLink:
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_UpperSatThres(metric));    
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_LowerSatThres(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_UpperSatTime(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_LowerSatTime(metric));
                        break;

                    // Available space: a distance, a delay and an extension.
                    case TraficEvent.AvailableSpaceAtLink:
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_AvailableSpaceThres(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_AvailableSpaceDelay(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Link_AvailableSpaceExtend(metric));
                        break;

                    // Almost full: a percentage, an extension and a delay.
                    case TraficEvent.AlmostFullBar:
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_OccThres(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_OccExtend(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_OccDelay(metric));
                        break;

                    // Presence: an extension, then a delay.
                    case TraficEvent.PresenceAtBar:
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_PresenceExtend(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_PresenceDelay(metric));
                        break;

                    // Stop: an extension, then a delay.
                    case TraficEvent.StopAtBar:
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_StopExtend(metric));
                        thresList.Add(CT_TraficEventThres_1_1.TES_Bar_StopDelay(metric));
                        break;

                    // Count also falls through without any thresholds.
                    case TraficEvent.DenseLink:
                        break;
                }
            }
            //*****************************************************
            public CT_TraficEvent_1_1(XmlNode nodeTraficEvent, bool commonsetting, bool metric)
            {
                // Assigned before the try, so the flag holds even when reading the name fails.
                containCommonThresholds = commonsetting;
                try
                {
                    string strTraficEventName = XML_ATTR_Get(nodeTraficEvent, CFG_ATTR_TRAFIC_EVENT_NAME);
                    traficEvent = TraficEventStringToTraficEvent(strTraficEventName);
                    // The list is created only after the name read succeeds. A failure before this
                    // point leaves thresList null.
                    thresList = new List<CT_TraficEventThres_1_1>();

                    // Each child becomes a threshold. The metric flag is forwarded so that
                    // distances can be converted.
                    XmlNodeList nodeList = XML_NODE_GetChilds(nodeTraficEvent);

                    if (nodeList != null)
                    {
                        foreach (XmlNode node in nodeList)
                        {
                            // Every threshold under a common-settings element inherits the
                            // commonTreshold flag from it.
                            thresList.Add(new CT_TraficEventThres_1_1(node, containCommonThresholds, metric));
                        }
                    }
                }
                catch { }
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // A common-settings block is written under its own tag with no Name attribute. The
                // link bar reader uses the tag, not a name, to recognise it.
                if (containCommonThresholds)
                {
                    XmlNode nodeTraficEvent = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT_COMMON_SETTINGS);
                    foreach (CT_TraficEventThres_1_1 thres in thresList)
                    {
                        XML_NODE_AppendChildNode(nodeTraficEvent, thres.ToXmlNode(xmlDoc));
                    }

                    return nodeTraficEvent;
                }
                else
                {
                    // Ordinary event: the tag, then the Name, then the thresholds in list order.
                    XmlNode nodeTraficEvent = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFIC_EVENT);
                    XML_NODE_AppendAttribute(nodeTraficEvent, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_EVENT_NAME, traficEvent));

                    foreach (CT_TraficEventThres_1_1 thres in thresList)
                    {
                        XML_NODE_AppendChildNode(nodeTraficEvent, thres.ToXmlNode(xmlDoc));
                    }

                    return nodeTraficEvent;
                }
            }
            //*****************************************************
            public CT_TraficEventBase_1_1 GetTraficEventBase()
            {
                // A detached base holding the same kind. The thresholds and the
                // containCommonThresholds flag are not carried over.
                return new CT_TraficEventBase_1_1(traficEvent);
            }
        }
        #endregion
        //*********************************************************************
        #region Situation Trafic
        //*********************************************************************
        public class CT_TraficSituation_1_0
        {
            #region Config XML
            /// <summary>
            /// Attribute names of a saved situation. All of its data sits in attributes, and it has
            /// no child elements.
            /// </summary>
            private const string CFG_NODE_TRAFICSITUATION = "TraficSituation";
            private const string CFG_ATTR_TRAFICSITUATION_ID = "Id";
            private const string CFG_ATTR_TRAFICSITUATION_NAME = "Name";
            private const string CFG_ATTR_TRAFICSITUATION_OPERNOT = "Not";
            private const string CFG_ATTR_TRAFICSITUATION_OPERANDOR = "AndOr";
            private const string CFG_ATTR_TRAFICSITUATION_LINKBAR1 = "LinkBar1";
            private const string CFG_ATTR_TRAFICSITUATION_LINKBAR2 = "LinkBar2";
            private const string CFG_ATTR_TRAFICSITUATION_TRAFICEVENT1 = "TraficEvent1";
            private const string CFG_ATTR_TRAFICSITUATION_TRAFICEVENT2 = "TraficEvent2";
            private const string CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE1 = "CompareTE1";
            private const string CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE2 = "CompareTE2";
            #endregion
            //*****************************************************
            #region attributs
            public int id;
            /// <summary>
            /// An empty or blank name makes ToString fall back to TS#id.
            /// </summary>
            public string name;
            /// <summary>
            /// Refers to an item by type and id only. After loading it is a detached CT_LinkBarBase
            /// until Check swaps in the live item.
            /// </summary>
            public CT_TypesLogicConfig.CT_LinkBarBase linkBar1;
            /// <summary>
            /// Optional second operand. Null means the situation has a single operand.
            /// </summary>
            public CT_TypesLogicConfig.CT_LinkBarBase linkBar2;
            /// <summary>
            /// Joins the two operands. It is NOP when only one operand is used.
            /// </summary>
            public Operator oper;
            /// <summary>
            /// Normal unless the file holds the exact text Not.
            /// </summary>
            public OperatorNot operNot;
            /// <summary>
            /// Compare operator for the first event. It is Equal unless set.
            /// </summary>
            public OperatorCompare operCompareTE1;
            public OperatorCompare operCompareTE2;
            /// <summary>
            /// Set by Check when linkBar1 is not found in the link bar list. It is not saved.
            /// </summary>
            public bool error = false;
            /// <summary>
            /// Detached events holding only the kind, with no thresholds.
            /// </summary>
            public CT_TraficEventBase_1_0 traficEvent1;
            public CT_TraficEventBase_1_0 traficEvent2;
            #endregion
            //*****************************************************
            #region construstor/serialisation
            //*****************************************************
            public CT_TraficSituation_1_0(int id, CT_LinkBar_1_0 linkBar, CT_TraficEvent_1_0 traficEvent)
            {
                // New situations are named from their id, for example id 5 gives TS5. A single
                // operand uses NOP as its operator.
                this.id = id;
                this.name = "TS" + id.ToString();
                // Stores the live link bar itself rather than a copy, so later edits to the item,
                // including its name, show through this situation.
                this.linkBar1 = linkBar;
                // The full event is stored through its base type. Saving writes only its kind
                // name.
                this.traficEvent1 = traficEvent;
                this.oper = Operator.NOP;
            }
            //*****************************************************
            public CT_TraficSituation_1_0(int id)
            {
                // Only id and name are set. Both operands and both events stay null, and oper
                // keeps AND.
                this.id = id;
                this.name = "TS" + id.ToString();
            }
            //*****************************************************
            public CT_TraficSituation_1_0(XmlNode nodeTraficSituation)
            {
                //-------------------
                try
                {
                    // A missing or bad Id leaves 0.
                    id = int.Parse(XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_ID));
                }
                catch { }
                //-------------------
                try
                {
                    // The name is taken as read. ToString handles a blank or null value.
                    name = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_NAME);
                }
                catch { }
                //-------------------
                try
                {
                    // Only the exact string Not switches negation on. Anything else leaves Normal.
                    if (XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERNOT) == OperatorNot.Not.ToString())
                        operNot = OperatorNot.Not;
                }
                catch { }
                //-------------------
                try
                {
                    // Parsed by LoadShortString, so LINK#3 gives a LINK with id 3. A malformed
                    // string still produces an object, set to BAR#0, because the boolean result is
                    // not checked.
                    string shortStr = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_LINKBAR1);

                    // The attribute is only parsed when present, so a situation saved without a
                    // first link bar keeps linkBar1 null.
                    if (shortStr != null)
                    {
                        linkBar1 = new CT_TypesLogicConfig.CT_LinkBarBase();
                        linkBar1.LoadShortString(shortStr);
                    }
                }
                catch { }
                //-------------------
                try
                {
                    // Only Differ is recognised here. A missing or unknown value leaves Equal.
                    if (XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE1) == OperatorCompare.Differ.ToString())
                        operCompareTE1 = OperatorCompare.Differ;
                }
                catch { }
                //-------------------
                try
                {
                    // Read even when there is no second operand. The writer only writes it
                    // together with a second link bar and event.
                    if (XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE2) == OperatorCompare.Differ.ToString())
                        operCompareTE2 = OperatorCompare.Differ;
                }
                catch { }
                //-------------------
                try
                {
                    // Same short-string parse as for the first operand.
                    string shortStr = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_LINKBAR2);

                    if (shortStr != null)
                    {
                        linkBar2 = new CT_TypesLogicConfig.CT_LinkBarBase();
                        linkBar2.LoadShortString(shortStr);
                    }
                }
                catch { }
                //-------------------
                try
                {
                    // The AND/OR attribute is only meaningful with a second operand. Without
                    // linkBar2, oper keeps its default value AND, because AND is the first enum
                    // member.
                    if (linkBar2 != null)
                    {
                        string res = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERANDOR);

                        if (res == Operator.AND.ToString())
                            oper = Operator.AND;
                        else if (res == Operator.OR.ToString())
                            oper = Operator.OR;
                        else
                            oper = Operator.NOP;
                    }
                }
                catch { }
                //-------------------
                try
                {
                    // The event kind is parsed from its enum name. An unknown name gives Count.
                    string str = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT1);

                    if (str != null)
                    {
                        CT_TraficEventBase_1_0.TraficEvent tf = CT_TraficEventBase_1_0.TraficEventStringToTraficEvent(str);
                        // Only the kind is kept. The thresholds live in the link bar's events.
                        traficEvent1 = new CT_TraficEventBase_1_0(tf);
                    }
                }
                catch { }
                //-------------------
                try
                {
                    string str = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT2);

                    if (str != null)
                    {
                        CT_TraficEventBase_1_0.TraficEvent tf = CT_TraficEventBase_1_0.TraficEventStringToTraficEvent(str);
                        traficEvent2 = new CT_TraficEventBase_1_0(tf);
                    }
                }
                catch { }
                //-------------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Id, Name and Not are always written. The remaining attributes depend on which
                // operands exist.
                XmlNode nodeTraficSituation = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFICSITUATION);
                XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_ID, id));
                XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_NAME, name));
                XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERNOT, operNot));

                // The compare operator and event for each operand are only written when that
                // operand's link bar exists, and the reader follows the same rule.
                if (this.linkBar1 != null)
                {
                    // Writes the TYPE#ID form, for example BAR#2, which is what LoadShortString
                    // expects.
                    XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_LINKBAR1, linkBar1.ToShortStringInvar()));

                    // The compare operator is saved only together with its event.
                    if (traficEvent1 != null)
                    {
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE1, operCompareTE1.ToString()));
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT1, traficEvent1.ToString()));
                    }
                }

                // AndOr is written only with a second link bar, which matches the reader ignoring
                // it otherwise.
                if (linkBar2 != null)
                {
                    XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERANDOR, oper));
                    // The second operand is written in the same TYPE#ID form.
                    XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_LINKBAR2, linkBar2.ToShortStringInvar()));

                    if (traficEvent2 != null)
                    {
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE2, operCompareTE2.ToString()));
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT2, traficEvent2.ToString()));
                    }
                }

                return nodeTraficSituation;
            }
            //*****************************************************
            public override string ToString()
            {
                try
                {
                    // A null name throws here and is caught, so it falls back to TS#id just as a
                    // blank name does.
                    if (name.Trim() != "")
                        return name;
                    else
                        return "TS#" + id.ToString();
                }
                catch
                {
                    return "TS#" + id.ToString();
                }
            }
            #endregion
            //*****************************************************
            #region Enum du parseur
            //*****************************************************
            public enum Operator
            {
                /// <summary>
                /// AND is the zero value, so a situation built without an explicit operator starts
                /// as AND. The operand constructor sets NOP instead.
                /// </summary>
                AND,
                OR,
                NOP
            };
            //*****************************************************
            public enum OperatorCompare
            {
                /// <summary>
                /// Equal is the zero value and the reader's default.
                /// </summary>
                Equal,
                Differ
            };
            //*****************************************************
            public enum OperatorNot
            {
                /// <summary>
                /// Normal is the zero value. Only Not is recognised when reading.
                /// </summary>
                Normal,
                Not
            };
            #endregion
        }
        //*********************************************************************
        public class CT_TraficSituation_1_1
        {
            #region Config XML
            /// <summary>
            /// The same attribute names as the 1_0 situation.
            /// </summary>
            private const string CFG_NODE_TRAFICSITUATION = "TraficSituation";
            private const string CFG_ATTR_TRAFICSITUATION_ID = "Id";
            private const string CFG_ATTR_TRAFICSITUATION_NAME = "Name";
            private const string CFG_ATTR_TRAFICSITUATION_OPERNOT = "Not";
            private const string CFG_ATTR_TRAFICSITUATION_OPERANDOR = "AndOr";
            private const string CFG_ATTR_TRAFICSITUATION_LINKBAR1 = "LinkBar1";
            private const string CFG_ATTR_TRAFICSITUATION_LINKBAR2 = "LinkBar2";
            private const string CFG_ATTR_TRAFICSITUATION_TRAFICEVENT1 = "TraficEvent1";
            private const string CFG_ATTR_TRAFICSITUATION_TRAFICEVENT2 = "TraficEvent2";
            private const string CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE1 = "CompareTE1";
            private const string CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE2 = "CompareTE2";
            #endregion
            //*****************************************************
            #region attributs
            public int id;
            public string name;
            /// <summary>
            /// A detached reference by type and id until Check links it to the live CT_LinkBar_1_1.
            /// </summary>
            public CT_TypesLogicConfig.CT_LinkBarBase linkBar1;
            /// <summary>
            /// Null for a single-operand situation.
            /// </summary>
            public CT_TypesLogicConfig.CT_LinkBarBase linkBar2;
            public Operator oper;
            public OperatorNot operNot;
            public OperatorCompare operCompareTE1;
            public OperatorCompare operCompareTE2;
            /// <summary>
            /// A flag set by Check. It is not persisted.
            /// </summary>
            public bool error = false;
            /// <summary>
            /// Event kinds only, from the 1_1 enum that includes CommonParamLink.
            /// </summary>
            public CT_TraficEventBase_1_1 traficEvent1;
            public CT_TraficEventBase_1_1 traficEvent2;
            #endregion
            //*****************************************************
            #region construstor/serialisation
            //*****************************************************
            public CT_TraficSituation_1_1(int id, CT_LinkBar_1_1 linkBar, CT_TraficEvent_1_1 traficEvent)
            {
                // A situation built from an operand is named TS plus its id and starts with NOP.
                this.id = id;
                this.name = "TS" + id.ToString();
                // Stores the live link bar, so changes to that item show here without calling
                // Check.
                this.linkBar1 = linkBar;
                this.traficEvent1 = traficEvent;
                this.oper = Operator.NOP;
            }
            //*****************************************************
            public CT_TraficSituation_1_1(int id)
            {
                // A bare situation: operands and events stay null.
                this.id = id;
                this.name = "TS" + id.ToString();
            }
            //*****************************************************
            public CT_TraficSituation_1_1(XmlNode nodeTraficSituation)
            {
                //-------------------
                try
                {
                    // The Id defaults to 0 on failure.
                    id = int.Parse(XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_ID));
                }
                catch { }
                //-------------------
                try
                {
                    name = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_NAME);
                }
                catch { }
                //-------------------
                try
                {
                    // Negation is read as the exact text Not.
                    if (XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERNOT) == OperatorNot.Not.ToString())
                        operNot = OperatorNot.Not;
                }
                catch { }
                //-------------------
                try
                {
                    // The TYPE#ID text is parsed into a new detached base object.
                    string shortStr = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_LINKBAR1);

                    if (shortStr != null)
                    {
                        linkBar1 = new CT_TypesLogicConfig.CT_LinkBarBase();
                        linkBar1.LoadShortString(shortStr);
                    }
                }
                catch { }
                //-------------------
                try
                {
                    // Only Differ changes the default, Equal.
                    if (XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE1) == OperatorCompare.Differ.ToString())
                        operCompareTE1 = OperatorCompare.Differ;
                }
                catch { }
                //-------------------
                try
                {
                    if (XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE2) == OperatorCompare.Differ.ToString())
                        operCompareTE2 = OperatorCompare.Differ;
                }
                catch { }
                //-------------------
                try
                {
                    // A present LinkBar2 attribute makes this a two-operand situation, and it is
                    // what lets AndOr be read below.
                    string shortStr = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_LINKBAR2);

                    if (shortStr != null)
                    {
                        linkBar2 = new CT_TypesLogicConfig.CT_LinkBarBase();
                        linkBar2.LoadShortString(shortStr);
                    }
                }
                catch { }
                //-------------------
                try
                {
                    // The operator is read only when a second link bar exists. An unknown string
                    // falls back to NOP.
                    if (linkBar2 != null)
                    {
                        string res = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_OPERANDOR);

                        if (res == Operator.AND.ToString())
                            oper = Operator.AND;
                        else if (res == Operator.OR.ToString())
                            oper = Operator.OR;
                        else
                            oper = Operator.NOP;
                    }
                }
                catch { }
                //-------------------
                try
                {
                    // Parsed with the 1_1 enum, so CommonParamLink is recognised here.
                    string str = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT1);

                    if (str != null)
                    {
                        CT_TraficEventBase_1_1.TraficEvent tf = CT_TraficEventBase_1_1.TraficEventStringToTraficEvent(str);
                        traficEvent1 = new CT_TraficEventBase_1_1(tf);
                    }
                }
                catch { }
                //-------------------
                try
                {
                    string str = XML_ATTR_Get(nodeTraficSituation, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT2);

                    if (str != null)
                    {
                        CT_TraficEventBase_1_1.TraficEvent tf = CT_TraficEventBase_1_1.TraficEventStringToTraficEvent(str);
                        traficEvent2 = new CT_TraficEventBase_1_1(tf);
                    }
                }
                catch { }
                //-------------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Attributes only. Nothing is nested under the element.
                XmlNode nodeTraficSituation = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFICSITUATION);
                XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_ID, id));
                XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_NAME, name));
                XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERNOT, operNot));

                // The first operand and its event.
                if (this.linkBar1 != null)
                {
                    XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_LINKBAR1, linkBar1.ToShortStringInvar()));

                    if (traficEvent1 != null)
                    {
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE1, operCompareTE1.ToString()));
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT1, traficEvent1.ToString()));
                    }
                }

                // The second operand together with AndOr.
                if (linkBar2 != null)
                {
                    XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERANDOR, oper));
                    XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_LINKBAR2, linkBar2.ToShortStringInvar()));

                    if (traficEvent2 != null)
                    {
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_OPERCOMPARE_TE2, operCompareTE2.ToString()));
                        XML_NODE_AppendAttribute(nodeTraficSituation, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATION_TRAFICEVENT2, traficEvent2.ToString()));
                    }
                }

                return nodeTraficSituation;
            }
            //*****************************************************
            public override string ToString()
            {
                // Trim means a name made only of spaces counts as blank.
                try
                {
                    if (name.Trim() != "")
                        return name;
                    else
                        return "TS#" + id.ToString();
                }
                catch
                {
                    return "TS#" + id.ToString();
                }
            }
            #endregion
            //*****************************************************
            #region Enum du parseur
            //*****************************************************
            public enum Operator
            {
                /// <summary>
                /// AND is the zero value, which is used when no operator is set.
                /// </summary>
                AND,
                OR,
                NOP
            };
            //*****************************************************
            public enum OperatorCompare
            {
                Equal,
                Differ
            };
            //*****************************************************
            public enum OperatorNot
            {
                Normal,
                Not
            };
            #endregion
        }
        //*********************************************************************
        public class CT_TraficSituationList_1_0
        {
            #region attributs
            /// <summary>
            /// Element name for the situation list.
            /// </summary>
            public const string CFG_NODE_TRAFICSITUATIONLIST = "TraficSituationList";
            /// <summary>
            /// Sorted by id when filled through Add, and kept in file order when loaded from XML.
            /// </summary>
            private List<CT_TraficSituation_1_0> _traficSituationList;
            private CT_LinkBarList_1_0 _linkBarList;
            #endregion
            //*****************************************************
            #region Accesseurs
            //*****************************************************            
            public List<CT_TraficSituation_1_0> list
            {
                get
                {
                    // Returns the live list, so callers can change it without going through Add.
                    return _traficSituationList;
                }
            }
            #endregion
            //*****************************************************
            #region construstor/serialisation
            //*****************************************************
            public CT_TraficSituationList_1_0()
            {
                _traficSituationList = new List<CT_TraficSituation_1_0>();
            }
            //*****************************************************
            public CT_TraficSituationList_1_0(CT_LinkBarList_1_0 linkBarList)
            {
                _traficSituationList = new List<CT_TraficSituation_1_0>();
                _linkBarList = linkBarList;
            }
            //*****************************************************
            public CT_TraficSituationList_1_0(XmlNode nodeTraficSituationList)
            {
                _traficSituationList = new List<CT_TraficSituation_1_0>();
                // Each child element becomes one situation, in file order.
                XmlNodeList nodeTraficSituationTraficSituationList = XML_NODE_GetChilds(nodeTraficSituationList);

                if (nodeTraficSituationTraficSituationList != null)
                {
                    foreach (XmlNode nodeTraficSituation in nodeTraficSituationTraficSituationList)
                    {
                        // Not routed through Add, so ids are not sorted and duplicate ids are
                        // kept.
                        _traficSituationList.Add(new CT_TraficSituation_1_0(nodeTraficSituation));
                    }
                }
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Situations are written in list order.
                XmlNode nodeTraficSituationList = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFICSITUATIONLIST);

                foreach (CT_TraficSituation_1_0 traficSituation in _traficSituationList)
                {
                    XML_NODE_AppendChildNode(nodeTraficSituationList, traficSituation.ToXmlNode(xmlDoc));
                }

                return nodeTraficSituationList;
            }
            #endregion
            //*****************************************************
            #region Fonctions de gestion
            //*****************************************************            
            public bool Add(CT_TraficSituation_1_0 traficSituation)
            {
                for (int iCpt = 0; iCpt < _traficSituationList.Count; iCpt++)
                {
                    // Keeps situations ordered by ascending id. An equal id is placed after the
                    // existing one.
                    if (traficSituation.id < _traficSituationList[iCpt].id)
                    {
                        _traficSituationList.Insert(iCpt, traficSituation);
                        return true;
                    }
                }

                // Appended when no stored id is larger.
                _traficSituationList.Add(traficSituation);
                return true;
            }
            //*****************************************************
            public bool Remove(CT_TraficSituation_1_0 traficSituation)
            {
                // Looks for any stored situation whose id equals the argument's id.
                for (int iCpt = 0; iCpt < _traficSituationList.Count; iCpt++)
                {
                    if (_traficSituationList[iCpt].id == traficSituation.id)
                    {
                        // The match is on id, but the removal is by reference, so an equal-id
                        // object that is not the stored instance removes nothing and still returns
                        // true.
                        _traficSituationList.Remove(traficSituation);
                        return true;
                    }
                }

                // False only when no id matched.
                return false;
            }
            //*****************************************************
            public bool Del(int index)
            {
                // The index is checked first, so an out-of-range index returns false instead of
                // throwing.
                if ((index < 0) || (index >= _traficSituationList.Count))
                    return false;

                _traficSituationList.RemoveAt(index);
                return true;
            }
            //*****************************************************
            public void Check(CT_LinkBarList_1_0 linkBarList)
            {
                // Call this with the current link bar list. linkBar1 is dereferenced for every
                // situation.
                for (int iTS = 0; iTS < _traficSituationList.Count; iTS++)
                {
                    // A situation whose first link bar no longer exists is flagged with error.
                    // Otherwise its reference is swapped for the live list entry, so later edits
                    // to that entry are seen. Only linkBar1 is checked.
                    CT_LinkBar_1_0 lnkBar = linkBarList.FindLinkBar(_traficSituationList[iTS].linkBar1.type, _traficSituationList[iTS].linkBar1.id);
                    // The error flag is recomputed on each call, so a situation whose item exists
                    // again is cleared.
                    _traficSituationList[iTS].error = (lnkBar == null) ? true : false;

                    if (lnkBar != null)
                        _traficSituationList[iTS].linkBar1 = lnkBar;
                }
            }
            //*****************************************************
            public bool ExistId(int id)
            {
                // A linear scan on id alone.
                for (int iTS = 0; iTS < _traficSituationList.Count; iTS++)
                {
                    if (_traficSituationList[iTS].id == id)
                        return true;
                }

                return false;
            }
            //*****************************************************
            public CT_TraficSituation_1_0 GetTraficSituation(int id)
            {
                // Returns the stored instance or null. With duplicate ids, the first in list order
                // wins.
                for (int iTS = 0; iTS < _traficSituationList.Count; iTS++)
                {
                    if (_traficSituationList[iTS].id == id)
                        return _traficSituationList[iTS];
                }

                return null;
            }
            //*****************************************************
            public int FindFreeId()
            {
                // Returns the smallest positive id not in use. For example, with ids 1 and 3
                // present it returns 2.
                int iCptId = 1;

                // Each pass rescans the list through ExistId.
                while (true)
                {
                    if (ExistId(iCptId))
                        iCptId++;
                    else
                        break;
                }

                return iCptId;
            }
            //*****************************************************
            #endregion
        }
        //*********************************************************************
        public class CT_TraficSituationList_1_1
        {
            #region attributs
            public const string CFG_NODE_TRAFICSITUATIONLIST = "TraficSituationList";
            private List<CT_TraficSituation_1_1> _traficSituationList;
            private CT_LinkBarList_1_1 _linkBarList;
            #endregion
            //*****************************************************
            #region Accesseurs
            //*****************************************************            
            public List<CT_TraficSituation_1_1> list
            {
                get
                {
                    // Returns the live list.
                    return _traficSituationList;
                }
            }
            #endregion
            //*****************************************************
            #region construstor/serialisation
            //*****************************************************
            public CT_TraficSituationList_1_1()
            {
                _traficSituationList = new List<CT_TraficSituation_1_1>();
            }
            //*****************************************************
            public CT_TraficSituationList_1_1(CT_LinkBarList_1_1 linkBarList)
            {
                _traficSituationList = new List<CT_TraficSituation_1_1>();
                _linkBarList = linkBarList;
            }
            //*****************************************************
            public CT_TraficSituationList_1_1(XmlNode nodeTraficSituationList)
            {
                _traficSituationList = new List<CT_TraficSituation_1_1>();
                // Each child becomes one situation, in file order.
                XmlNodeList nodeTraficSituationTraficSituationList = XML_NODE_GetChilds(nodeTraficSituationList);

                if (nodeTraficSituationTraficSituationList != null)
                {
                    foreach (XmlNode nodeTraficSituation in nodeTraficSituationTraficSituationList)
                    {
                        // Added with List.Add, so file order is kept and ids are not sorted.
                        _traficSituationList.Add(new CT_TraficSituation_1_1(nodeTraficSituation));
                    }
                }
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Situations are written in list order.
                XmlNode nodeTraficSituationList = XML_NODE_Create(xmlDoc, CFG_NODE_TRAFICSITUATIONLIST);

                foreach (CT_TraficSituation_1_1 traficSituation in _traficSituationList)
                {
                    XML_NODE_AppendChildNode(nodeTraficSituationList, traficSituation.ToXmlNode(xmlDoc));
                }

                return nodeTraficSituationList;
            }
            #endregion
            //*****************************************************
            #region Fonctions de gestion
            //*****************************************************            
            public bool Add(CT_TraficSituation_1_1 traficSituation)
            {
                // Inserts before the first larger id. An equal id goes after the existing ones.
                for (int iCpt = 0; iCpt < _traficSituationList.Count; iCpt++)
                {
                    if (traficSituation.id < _traficSituationList[iCpt].id)
                    {
                        _traficSituationList.Insert(iCpt, traficSituation);
                        return true;
                    }
                }

                _traficSituationList.Add(traficSituation);
                return true;
            }
            //*****************************************************
            public bool Remove(CT_TraficSituation_1_1 traficSituation)
            {
                // Matches by id first. The removal that follows is by reference.
                for (int iCpt = 0; iCpt < _traficSituationList.Count; iCpt++)
                {
                    if (_traficSituationList[iCpt].id == traficSituation.id)
                    {
                        _traficSituationList.Remove(traficSituation);
                        return true;
                    }
                }

                return false;
            }
            //*****************************************************
            public bool Del(int index)
            {
                // An out-of-range index returns false.
                if ((index < 0) || (index >= _traficSituationList.Count))
                    return false;

                _traficSituationList.RemoveAt(index);
                return true;
            }
            //*****************************************************
            public void Check(CT_LinkBarList_1_1 linkBarList)
            {
                for (int iTS = 0; iTS < _traficSituationList.Count; iTS++)
                {
                    // Relinks linkBar1 to the live item and flags the situation when that item is
                    // missing. linkBar1 must be non-null here.
                    CT_LinkBar_1_1 lnkBar = linkBarList.FindLinkBar(_traficSituationList[iTS].linkBar1.type, _traficSituationList[iTS].linkBar1.id);
                    _traficSituationList[iTS].error = (lnkBar == null) ? true : false;

                    if (lnkBar != null)
                        _traficSituationList[iTS].linkBar1 = lnkBar;
                }
            }
            //*****************************************************
            public bool ExistId(int id)
            {
                // A linear scan on id.
                for (int iTS = 0; iTS < _traficSituationList.Count; iTS++)
                {
                    if (_traficSituationList[iTS].id == id)
                        return true;
                }

                return false;
            }
            //*****************************************************
            public CT_TraficSituation_1_1 GetTraficSituation(int id)
            {
                // Returns the stored situation or null.
                for (int iTS = 0; iTS < _traficSituationList.Count; iTS++)
                {
                    if (_traficSituationList[iTS].id == id)
                        return _traficSituationList[iTS];
                }

                return null;
            }
            //*****************************************************
            public int FindFreeId()
            {
                // Example: with ids 2 and 3 in use, 1 is free and is returned at once.
                int iCptId = 1;

                while (true)
                {
                    if (ExistId(iCptId))
                        iCptId++;
                    else
                        break;
                }

                return iCptId;
            }
            //*****************************************************
            #endregion
        }
        #endregion
        //*********************************************************************
        #region SortieLogique
        //*********************************************************************
        public class CT_Input
        {
            /// <summary>
            /// Element name written for each input. The output reader accepts any child element
            /// name, so only the writer uses this tag.
            /// </summary>
            public const string CFG_NODE_INTPUT = "Intput";
            /// <summary>
            /// Attribute holding the situation id as text.
            /// </summary>
            public const string CFG_ATTR_TRAFICSITUATIONID = "Id";


            /// <summary>
            /// The Id is kept as text, exactly as read from the attribute.
            /// </summary>
            public string Id = "";

            //*****************************************************
            public CT_Input(string Id)
            {
                this.Id = Id;
            }
            //*****************************************************
            public CT_Input(XmlNode nodeInput)
            {
                //---------------
                try
                {
                    // If the read throws, Id keeps the empty string.
                    Id = XML_ATTR_Get(nodeInput, CFG_ATTR_TRAFICSITUATIONID);
                }
                catch { }
                //---------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // One element per input, holding only the Id.
                XmlNode nodeOutput = XML_NODE_Create(xmlDoc, CFG_NODE_INTPUT);
                XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATIONID, Id));

                return nodeOutput;
            }
        }
        //*********************************************************************
        public class CT_Output_1_0
        {
            /// <summary>
            /// Tag and attribute names of one output. All of its data is in attributes.
            /// </summary>
            public const string CFG_NODE_OUTPUT = "Output";
            public const string CFG_ATTR_OUTPUT_NBR = "OutputNumber";
            public const string CFG_ATTR_TYPE = "Type";
            public const string CFG_ATTR_TRAFICSITUATIONID = "Id";

            /// <summary>
            /// TS and FS are saved by name. When reading, any value other than TS becomes FS.
            /// </summary>
            public enum OutputType { TS, FS }
            /// <summary>
            /// Numbered from 1 in the defaults.
            /// </summary>
            public int outputNumber;
            public OutputType type;

            /// <summary>
            /// The situation id as text. The defaults leave it empty.
            /// </summary>
            public string Id = "";

            //*****************************************************
            public CT_Output_1_0(int outputNumber, OutputType type, string Id)
            {
                this.outputNumber = outputNumber;
                this.type = type;
                this.Id = Id;
            }
            //*****************************************************
            public CT_Output_1_0(XmlNode nodeOutput)
            {
                //---------------
                try
                {
                    // A bad number leaves 0.
                    outputNumber = int.Parse(XML_ATTR_Get(nodeOutput, CFG_ATTR_OUTPUT_NBR));
                }
                catch { }
                //---------------
                try
                {
                    // Any readable value other than the exact text TS becomes FS.
                    if (XML_ATTR_Get(nodeOutput, CFG_ATTR_TYPE) == OutputType.TS.ToString())
                        type = OutputType.TS;
                    else
                        type = OutputType.FS;
                }
                catch { }
                //---------------
                try
                {
                    Id = XML_ATTR_Get(nodeOutput, CFG_ATTR_TRAFICSITUATIONID);
                }
                catch { }
                //---------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Number, type and Id, one attribute each.
                XmlNode nodeOutput = XML_NODE_Create(xmlDoc, CFG_NODE_OUTPUT);
                XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_OUTPUT_NBR, outputNumber));
                XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, type.ToString()));
                XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATIONID, Id));

                return nodeOutput;
            }
        }
        //*********************************************************************
        public class CT_Output_1_1
        {
            /// <summary>
            /// Tags of one output. Its inputs are written as child elements.
            /// </summary>
            public const string CFG_NODE_OUTPUT = "Output";
            public const string CFG_ATTR_OUTPUT_NBR = "OutputNumber";
            public const string CFG_ATTR_TYPE = "Type";


            /// <summary>
            /// A separate type from CT_Output_1_0.OutputType, although the names match.
            /// </summary>
            public enum OutputType { TS, FS }
            public int outputNumber;
            public OutputType type;
            /// <summary>
            /// Initialized at the declaration, so every constructor, including the XML one, starts
            /// with an empty non-null list.
            /// </summary>
            public List<CT_Input> inputList = new List<CT_Input>();


            //*****************************************************
            public CT_Output_1_1(int outputNumber, OutputType type)
            {
                // Starts without inputs. AddInput appends them afterwards.
                this.outputNumber = outputNumber;
                this.type = type;
            }
            /// <summary>
            /// add input to the list
            /// </summary>
            /// <param name="id"></param>
            public void AddInput(string id)
            {
                // There is no duplicate check, so adding the same id twice stores two inputs.
                CT_Input input = new CT_Input(id);
                inputList.Add(input);
            }

            //*****************************************************
            public CT_Output_1_1(XmlNode nodeOutput)
            {
                //---------------
                try
                {
                    // A bad number leaves 0.
                    outputNumber = int.Parse(XML_ATTR_Get(nodeOutput, CFG_ATTR_OUTPUT_NBR));
                }
                catch { }
                //---------------
                try
                {
                    // Any readable value other than TS becomes FS.
                    if (XML_ATTR_Get(nodeOutput, CFG_ATTR_TYPE) == OutputType.TS.ToString())
                        type = OutputType.TS;
                    else
                        type = OutputType.FS;
                }
                catch { }

                //---------------
                try
                {
                    // Each child element becomes one input, whatever its name.
                    XmlNodeList nodeOutputTraficSituationList = XML_NODE_GetChilds(nodeOutput);

                    if (nodeOutputTraficSituationList != null)
                    {
                        foreach (XmlNode nodeTraficSituation in nodeOutputTraficSituationList)
                        {
                            inputList.Add(new CT_Input(nodeTraficSituation));
                        }
                    }
                }
                catch { }
                //---------------
            }
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The inputs are written as children after the two attributes.
                XmlNode nodeOutput = XML_NODE_Create(xmlDoc, CFG_NODE_OUTPUT);
                XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_OUTPUT_NBR, outputNumber));
                XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, type.ToString()));

                foreach (CT_Input f in inputList)
                {
                    XML_NODE_AppendChildNode(nodeOutput, f.ToXmlNode(xmlDoc));
                }

                return nodeOutput;
            }
        }
        //*********************************************************************
        public class CT_Outputs_1_0
        {
            /// <summary>
            /// Root tag of the output set and its two attributes.
            /// </summary>
            public const string CFG_NODE_OUTPUTS = "Outputs";
            public const string CFG_ATTR_TRAFIC_SITUATION_LIST = "TraficSituationList";
            public const string CFG_ATTR_REVERSE_LOGIC = "ReverseLogic";
            /// <summary>
            /// Number of outputs created by default. Reading a file does not apply this limit, so
            /// more or fewer outputs can load.
            /// </summary>
            public const int NbOutputsMax = 24;

            /// <summary>
            /// Ids of the situations known to the outputs. AddTraficSituatiob keeps them unique,
            /// and the config's coherence step aligns them with the situation list.
            /// </summary>
            public List<int> traficSituationIdList;
            public List<CT_Output_1_0> outputList;
            /// <summary>
            /// Saved as a bool attribute. A missing or unparsable value leaves false.
            /// </summary>
            public bool reverseLogic = false;

            //*****************************************************
            #region Constructor
            //*****************************************************
            public CT_Outputs_1_0()
            {
                traficSituationIdList = new List<int>();
                outputList = new List<CT_Output_1_0>();

                // The defaults are numbered 1 to 24, one per physical output, each of type TS with
                // no situation.
                for (int cptOut = 0; cptOut < NbOutputsMax; cptOut++)
                {
                    outputList.Add(new CT_Output_1_0(cptOut + 1, CT_Output_1_0.OutputType.TS, ""));
                }
            }
            //*****************************************************
            public CT_Outputs_1_0(XmlNode nodeOutputs)
            {
                outputList = new List<CT_Output_1_0>();
                traficSituationIdList = new List<int>();

                try
                {
                    // Ids are comma separated, for example "1,3,7". A bad entry stops parsing, and
                    // the ids before it are kept. An empty attribute fails at once and leaves the
                    // list empty.
                    string[] traficSituations = XML_ATTR_Get(nodeOutputs, CFG_ATTR_TRAFIC_SITUATION_LIST).Split(new char[] { ',' });

                    for (int i = 0; i < traficSituations.Length; i++)
                    {
                        // int.Parse accepts leading and trailing spaces, so "1, 3" reads as 1 and
                        // 3.
                        traficSituationIdList.Add(int.Parse(traficSituations[i]));
                    }
                }
                catch { }

                try
                {
                    // bool.Parse accepts true or false in any letter case.
                    reverseLogic = bool.Parse(XML_ATTR_Get(nodeOutputs, CFG_ATTR_REVERSE_LOGIC));
                }
                catch { }

                XmlNodeList nodeOutputsOutputList = XML_NODE_GetChilds(nodeOutputs);

                // The 24 default outputs are created only when the child list is null. An empty
                // but present Outputs node yields no outputs at all.
                if (nodeOutputsOutputList != null)
                {
                    foreach (XmlNode nodeOutput in nodeOutputsOutputList)
                    {
                        // Each child becomes an output in file order, with no limit on the count.
                        outputList.Add(new CT_Output_1_0(nodeOutput));
                    }
                }
                else
                {
                    for (int cptOut = 0; cptOut < NbOutputsMax; cptOut++)
                    {
                        outputList.Add(new CT_Output_1_0(cptOut + 1, CT_Output_1_0.OutputType.TS, ""));
                    }
                }
            }
            #endregion
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The situation id list is flattened into a single attribute.
                XmlNode nodeOutputs = XML_NODE_Create(xmlDoc, CFG_NODE_OUTPUTS);
                string strTS = "";

                // The list is joined with commas and no trailing separator, matching the Split in
                // the reader.
                for (int i = 0; i < traficSituationIdList.Count; i++)
                {
                    if (i > 0)
                        strTS += ",";

                    strTS += traficSituationIdList[i].ToString();
                }

                XML_NODE_AppendAttribute(nodeOutputs, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_SITUATION_LIST, strTS));

                foreach (CT_Output_1_0 output in outputList)
                {
                    // Outputs are written as child elements. The ReverseLogic attribute is
                    // appended after them and is read by name.
                    XML_NODE_AppendChildNode(nodeOutputs, output.ToXmlNode(xmlDoc));
                }

                XML_NODE_AppendAttribute(nodeOutputs, XML_ATTR_Create(xmlDoc, CFG_ATTR_REVERSE_LOGIC, reverseLogic));
                return nodeOutputs;
            }
            //*****************************************************
            public void AddTraficSituatiob(int id)
            {
                // Ids stay unique in the list, so adding an existing id has no effect.
                if (!traficSituationIdList.Contains(id))
                    traficSituationIdList.Add(id);
            }
            //*****************************************************
            public void DelTraficSituation(int id)
            {
                try
                {
                    // Removes the first occurrence. An id that is not present leaves the list
                    // unchanged.
                    traficSituationIdList.Remove(id);
                }
                catch { }
            }
        }
        //*********************************************************************
        public class CT_Outputs_1_1
        {
            /// <summary>
            /// Root tag and attributes. There are two reverse-logic flags, one per output type.
            /// </summary>
            public const string CFG_NODE_OUTPUTS = "Outputs";
            public const string CFG_ATTR_TRAFIC_SITUATION_LIST = "TraficSituationList";
            public const string CFG_ATTR_REVERSE_LOGIC_TS = "ReverseLogicTS";
            public const string CFG_ATTR_REVERSE_LOGIC_FS = "ReverseLogicFS";
            public const int NbOutputsMax = 24;

            /// <summary>
            /// Saved on the document root rather than in the Outputs element, by the 1_1 config's
            /// ToXmlDoc and LoadFromXmlDocument.
            /// </summary>
            public string name = "";

            public List<int> traficSituationIdList;
            public List<CT_Output_1_1> outputList;
            /// <summary>
            /// Saved as ReverseLogicTS, separately from the FS flag.
            /// </summary>
            public bool reverseLogic_ts = false;
            public bool reverseLogic_fs = false;

            //*****************************************************
            #region Constructor
            //*****************************************************
            public CT_Outputs_1_1()
            {
                traficSituationIdList = new List<int>();
                outputList = new List<CT_Output_1_1>();

                // By default there is one TS output per socket number from 1 to 24. FS outputs are
                // created later, when GetOutput is asked for them.
                for (int cptOut = 0; cptOut < NbOutputsMax; cptOut++)
                {
                    int outPutNumber = cptOut + 1;
                    outputList.Add(new CT_Output_1_1(outPutNumber, CT_Output_1_1.OutputType.TS));
                }
            }

            /// <summary>
            /// search for an exsiting  otuput, if the output alread exists return it, otherwise, create a new output
            /// </summary>
            /// <param name="outputnumber">physical output socket id</param>
            /// <param name="type">output type</param>
            /// <returns></returns>
            public CT_Output_1_1 GetOutput(int outputnumber, CT_Output_1_1.OutputType type)
            {
                // Lookup is by number and type together, so the same socket number can exist once
                // as TS and once as FS. A missing pair is created and appended.
                foreach (CT_Output_1_1 output in outputList)
                {
                    // If the list holds duplicates, the first match wins.
                    if (output.outputNumber == outputnumber && output.type == type)
                        return output;
                }
                //didn't find an output with the correct otuputnumber and type, create a new one
                CT_Output_1_1 newOutput = new CT_Output_1_1(outputnumber, type);
                // The new output is appended at the end, so the list is not ordered by number.
                outputList.Add(newOutput);
                return newOutput;
            }

            //*****************************************************
            public CT_Outputs_1_1(XmlNode nodeOutputs)
            {
                outputList = new List<CT_Output_1_1>();
                traficSituationIdList = new List<int>();

                try
                {
                    // Comma-separated ids. Parsing stops at the first bad entry and keeps the ids
                    // before it.
                    string[] traficSituations = XML_ATTR_Get(nodeOutputs, CFG_ATTR_TRAFIC_SITUATION_LIST).Split(new char[] { ',' });

                    for (int i = 0; i < traficSituations.Length; i++)
                    {
                        traficSituationIdList.Add(int.Parse(traficSituations[i]));
                    }
                }
                catch { }

                try
                {
                    // The TS and FS flags are read independently. A failure on one leaves only
                    // that flag false.
                    reverseLogic_ts = bool.Parse(XML_ATTR_Get(nodeOutputs, CFG_ATTR_REVERSE_LOGIC_TS));
                }
                catch { }
                try
                {
                    reverseLogic_fs = bool.Parse(XML_ATTR_Get(nodeOutputs, CFG_ATTR_REVERSE_LOGIC_FS));
                }
                catch { }

                XmlNodeList nodeOutputsOutputList = XML_NODE_GetChilds(nodeOutputs);

                // Only a null child list brings back the 24 default outputs.
                if (nodeOutputsOutputList != null)
                {
                    foreach (XmlNode nodeOutput in nodeOutputsOutputList)
                    {
                        // Each output element brings its inputs with it.
                        outputList.Add(new CT_Output_1_1(nodeOutput));
                    }
                }
                else
                {
                    for (int cptOut = 0; cptOut < NbOutputsMax; cptOut++)
                    {
                        int outPutNumber = cptOut + 1;
                        outputList.Add(new CT_Output_1_1(outPutNumber, CT_Output_1_1.OutputType.TS));

                    }
                }
            }
            #endregion
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Same layout as the 1_0 output set, but with two reverse flags.
                XmlNode nodeOutputs = XML_NODE_Create(xmlDoc, CFG_NODE_OUTPUTS);
                string strTS = "";

                for (int i = 0; i < traficSituationIdList.Count; i++)
                {
                    if (i > 0)
                        strTS += ",";

                    strTS += traficSituationIdList[i].ToString();
                }

                XML_NODE_AppendAttribute(nodeOutputs, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFIC_SITUATION_LIST, strTS));

                foreach (CT_Output_1_1 output in outputList)
                {
                    XML_NODE_AppendChildNode(nodeOutputs, output.ToXmlNode(xmlDoc));
                }

                XML_NODE_AppendAttribute(nodeOutputs, XML_ATTR_Create(xmlDoc, CFG_ATTR_REVERSE_LOGIC_TS, reverseLogic_ts));
                XML_NODE_AppendAttribute(nodeOutputs, XML_ATTR_Create(xmlDoc, CFG_ATTR_REVERSE_LOGIC_FS, reverseLogic_fs));
                return nodeOutputs;
            }
            //*****************************************************
            public void AddTraficSituatiob(int id)
            {
                // Has no effect for an id that is already present.
                if (!traficSituationIdList.Contains(id))
                    traficSituationIdList.Add(id);
            }
            //*****************************************************
            public void DelTraficSituation(int id)
            {
                try
                {
                    // Removes the first occurrence. An absent id changes nothing.
                    traficSituationIdList.Remove(id);
                }
                catch { }
            }
        }


        //*********************************************************************
        #region RecordList
        public class CT_RecordList
        {
            #region Config XML
            /// <summary>
            /// Root tag and address attribute of the record list.
            /// </summary>
            public const string CFG_NODE_RECORDLIST = "RecordList";
            public const string CFG_ATTR_PERMANENTRECORDERADDRESS = "PermanentRecorderAddress";
            /// <summary>
            /// Default number of records, one for each camera from 1 to 24.
            /// </summary>
            public const int NbOutputsMax = 24;

            #endregion

            /// <summary>
            /// One camera's record entry: a camera id, a TS or FS type and the attached situation
            /// id.
            /// </summary>
            public class CT_Record
            {
                #region Config XML
                public const string CFG_NODE_RECORD = "Record";
                public const string CFG_ATTR_CAMERAID = "cameraID";
                public const string CFG_ATTR_TYPE = "Type";
                public const string CFG_ATTR_TRAFICSITUATIONID = "Id";
                #endregion

                /// <summary>
                /// A separate enum from the outputs' OutputType, although the names match.
                /// </summary>
                public enum OutputType { TS, FS }
                public int cameraId;
                public OutputType type;

                /// <summary>
                /// Defaults to -1, which stands for no situation.
                /// </summary>
                public int Id = -1;
                /// <summary>
                /// Display text only. It is not read or written, and ToString prefers it when it is
                /// set.
                /// </summary>
                public string Name = "";

                //*****************************************************
                public CT_Record(int cameraId, OutputType type, int Id)
                {
                    this.cameraId = cameraId;
                    this.type = type;
                    this.Id = Id;
                }
                //*****************************************************
                public CT_Record(XmlNode nodeOutput)
                {
                    //---------------
                    try
                    {
                        // A bad camera id leaves 0.
                        cameraId = int.Parse(XML_ATTR_Get(nodeOutput, CFG_ATTR_CAMERAID));
                    }
                    catch { }
                    //---------------
                    try
                    {
                        // Any readable value other than TS becomes FS.
                        if (XML_ATTR_Get(nodeOutput, CFG_ATTR_TYPE) == OutputType.TS.ToString())
                            type = OutputType.TS;
                        else
                            type = OutputType.FS;
                    }
                    catch { }
                    //---------------
                    try
                    {
                        string str = XML_ATTR_Get(nodeOutput, CFG_ATTR_TRAFICSITUATIONID);
                        // The value is parsed as short, so an Id outside -32768..32767 fails and
                        // falls back to -1.
                        Id = short.Parse(str);
                    }
                    catch 
                    {
                        Id = -1;
                    }
                    //---------------
                }
                //*****************************************************
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // Writes the camera id, the type and the situation id text.
                    XmlNode nodeOutput = XML_NODE_Create(xmlDoc, CFG_NODE_RECORD);
                    XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
                    XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, type.ToString()));
                    // A negative Id means no situation is attached and is written as an empty
                    // attribute. On reload short.Parse fails on the empty string and the catch
                    // restores -1.
                    string strId = (Id < 0) ? "" : Id.ToString();
                    XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_TRAFICSITUATIONID, strId));

                    return nodeOutput;
                }

                //*****************************************************
                public override string ToString()
                {
                    // Example: camera 3, type TS, Id 5 and no name gives "CameraId : 3 TSId : 5".
                    // With Name set to Entry, it gives "CameraId : 3 Entry".
                    string ts_name;
                    if (Name != "")
                        ts_name = " " + Name;
                    else if (type == OutputType.TS)
                        ts_name = " TSId : " + Id.ToString();
                    else
                        ts_name = " FS : " + Id.ToString();

                    return "CameraId : " + cameraId.ToString() + ts_name;
                }
            }

            //*****************************************************
            public List<CT_Record> outputList;
            /// <summary>
            /// Used when no file is loaded. The XML constructor overwrites it with whatever the
            /// attribute read returns.
            /// </summary>
            public string permanentRecorderAddress = "127.0.0.1";

            //*****************************************************
            #region Constructor
            //*****************************************************
            public CT_RecordList()
            {
                outputList = new List<CT_Record>();

                // One record per camera, numbered 1 to 24. An Id of -1 means no situation is
                // linked.
                for (int cptOut = 0; cptOut < NbOutputsMax; cptOut++)
                {
                    outputList.Add(new CT_Record(cptOut + 1, CT_Record.OutputType.TS, -1));
                }
            }
            //*****************************************************
            public CT_RecordList(XmlNode nodeOutputs)
            {
                outputList = new List<CT_Record>();

                // This attribute is read without a try block, unlike the other fields.
                permanentRecorderAddress = XML_ATTR_Get(nodeOutputs, CFG_ATTR_PERMANENTRECORDERADDRESS);

                // Each child becomes one record, in file order.
                XmlNodeList nodeOutputsOutputList = XML_NODE_GetChilds(nodeOutputs);

                if (nodeOutputsOutputList != null)
                {
                    foreach (XmlNode nodeOutput in nodeOutputsOutputList)
                    {
                        outputList.Add(new CT_Record(nodeOutput));
                    }
                }
                else
                {
                    for (int cptOut = 0; cptOut < NbOutputsMax; cptOut++)
                    {
                        // A null child list gives the 24 default records.
                        outputList.Add(new CT_Record(cptOut + 1, CT_Record.OutputType.TS, -1));
                    }
                }
            }
            #endregion
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The address attribute first, then one Record element per entry.
                XmlNode nodeOutputs = XML_NODE_Create(xmlDoc, CFG_NODE_RECORDLIST);
                XML_NODE_AppendAttribute(nodeOutputs, XML_ATTR_Create(xmlDoc, CFG_ATTR_PERMANENTRECORDERADDRESS, permanentRecorderAddress));

                foreach (CT_Record output in outputList)
                {
                    XML_NODE_AppendChildNode(nodeOutputs, output.ToXmlNode(xmlDoc));
                }

                return nodeOutputs;
            }
        }
        #endregion
        #endregion
        //*********************************************************************
        #region DiaserCommunication
        //*********************************************************************
        public class CT_DiaserCommunication
        {
            #region Config XML
            /// <summary>
            /// Root tag and the two connection attributes.
            /// </summary>
            public const string CFG_NODE_DIASERCOMM = "DiaserCommunication";
            public const string CFG_ATTR_SLAVEPORT = "slavePort";
            public const string CFG_ATTR_SLAVEIP = "slaveIP";
            #endregion

            /// <summary>
            /// Pairs a variable number with a logic output number.
            /// </summary>
            public class CT_DiaserVariable
            {
                #region Config XML
                public const string CFG_NODE_VARIABLE = "DiaserVar";
                public const string CFG_ATTR_NUMVARIABLE = "numVariable";
                public const string CFG_ATTR_OUTPUTNUMBER = "LC_OutputNumber";
                #endregion

                public int diaserVar;
                public int lcOuputNumber;

                //*****************************************************
                public CT_DiaserVariable(int diaserVar, int lcOuputNumber)
                {
                    this.diaserVar = diaserVar;
                    this.lcOuputNumber = lcOuputNumber;
                }
                //*****************************************************
                public CT_DiaserVariable(XmlNode nodeOutput)
                {
                    //---------------
                    try
                    {
                        // Each value is parsed separately. A bad one leaves 0.
                        diaserVar = int.Parse(XML_ATTR_Get(nodeOutput, CFG_ATTR_NUMVARIABLE));
                    }
                    catch { }
                    //---------------
                    try
                    {
                        lcOuputNumber = int.Parse(XML_ATTR_Get(nodeOutput, CFG_ATTR_OUTPUTNUMBER));
                    }
                    catch { }
                    //---------------
                }
                //*****************************************************
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // Two integer attributes per variable.
                    XmlNode nodeOutput = XML_NODE_Create(xmlDoc, CFG_NODE_VARIABLE);
                    XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_NUMVARIABLE, diaserVar));
                    XML_NODE_AppendAttribute(nodeOutput, XML_ATTR_Create(xmlDoc, CFG_ATTR_OUTPUTNUMBER, lcOuputNumber));

                    return nodeOutput;
                }

                //*****************************************************
                public override string ToString()
                {
                    // For variable 12 on output 4, this gives DiaserVar=12 Output=4.
                    return "DiaserVar=" + diaserVar + " Output=" + lcOuputNumber;
                }
            }

            //*****************************************************
            public List<CT_DiaserVariable> diaserVariablesList;
            /// <summary>
            /// Defaults used by the parameterless constructor. They are kept when the attributes
            /// fail to read.
            /// </summary>
            public int slavePort = 5000;
            public string slaveIp = "127.0.0.1";

            //*****************************************************
            #region Constructor
            //*****************************************************
            public CT_DiaserCommunication()
            {
                // Starts with no variables.
                diaserVariablesList = new List<CT_DiaserVariable>();
            }
            //*****************************************************
            public CT_DiaserCommunication(XmlNode nodeDiaser)
            {
                diaserVariablesList = new List<CT_DiaserVariable>();

                try
                {
                    // A missing or invalid port keeps 5000.
                    slavePort = int.Parse(XML_ATTR_Get(nodeDiaser, CFG_ATTR_SLAVEPORT));
                }
                catch { }
                try
                {
                    slaveIp = XML_ATTR_Get(nodeDiaser, CFG_ATTR_SLAVEIP);
                }
                catch { }


                // Each child element becomes one variable, whatever its name.
                XmlNodeList nodeDiaserVariableList = XML_NODE_GetChilds(nodeDiaser);

                if (nodeDiaserVariableList != null)
                {
                    foreach (XmlNode nodeVariable in nodeDiaserVariableList)
                    {
                        diaserVariablesList.Add(new CT_DiaserVariable(nodeVariable));
                    }
                }
            }
            #endregion
            //*****************************************************
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Port and IP attributes, then one child element per variable.
                XmlNode nodeDiaserCommunication = XML_NODE_Create(xmlDoc, CFG_NODE_DIASERCOMM);
                XML_NODE_AppendAttribute(nodeDiaserCommunication, XML_ATTR_Create(xmlDoc, CFG_ATTR_SLAVEPORT, slavePort));
                XML_NODE_AppendAttribute(nodeDiaserCommunication, XML_ATTR_Create(xmlDoc, CFG_ATTR_SLAVEIP, slaveIp));
                foreach (CT_DiaserVariable diaserVariable in diaserVariablesList)
                {
                    XML_NODE_AppendChildNode(nodeDiaserCommunication, diaserVariable.ToXmlNode(xmlDoc));
                }

                return nodeDiaserCommunication;
            }           
        }
        #endregion
        //*********************************************************************
        #region Master de configuration
        //*********************************************************************
        public class CT_LogicConfig_1_0
        {
            /// <summary>
            /// Root element name, looked for when loading and written when saving.
            /// </summary>
            private const string CFG_DOC_LOGICCONFIG = "LogicConfigDoc";

            /// <summary>
            /// The three parts of the configuration. All three are replaced together on each load.
            /// </summary>
            public CT_LinkBarList_1_0 linkBarList;
            public CT_TraficSituationList_1_0 traficSituationList;
            public CT_Outputs_1_0 outputs;

            //**************************************************
            public CT_LogicConfig_1_0()
            {
                linkBarList = new CT_LinkBarList_1_0();
                // The situation list keeps a reference to this same link bar list, which Check
                // uses for lookups.
                traficSituationList = new CT_TraficSituationList_1_0(linkBarList);
                // The outputs start with 24 TS outputs and no situation ids.
                outputs = new CT_Outputs_1_0();
            }
            //**************************************************
            public CT_LogicConfig_1_0(string xmlSetting, string fileName)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();

                    // An in-memory string takes priority over the file name. If both are empty,
                    // the empty document makes loading fail, and the catch leaves an empty
                    // configuration.
                    if ((xmlSetting != null) && (xmlSetting != ""))
                        xmlDoc.LoadXml(xmlSetting);
                    else
                        if ((fileName != null) && (fileName != ""))
                            xmlDoc.Load(fileName);

                    // Every exception raised while loading, from parsing to building the parts,
                    // lands in the catch below.
                    LoadFromXmlDocument(xmlDoc);
                }
                catch
                {
                    // The fallback rebuilds all three parts, so any partial results from the
                    // failed load are dropped.
                    linkBarList = new CT_LinkBarList_1_0();
                    traficSituationList = new CT_TraficSituationList_1_0(linkBarList);
                    outputs = new CT_Outputs_1_0();
                }
            }
            //*****************************************************************************
            public CT_LogicConfig_1_0(XmlDocument xmlDoc)
            {
                // There is no try here, so load errors reach the caller.
                LoadFromXmlDocument(xmlDoc);
            }
            //*****************************************************************************
            private void LoadFromXmlDocument(XmlDocument xmlDoc)
            {
                linkBarList = new CT_LinkBarList_1_0();

                //-------------------------------

                XmlNode rootNode = XML_NODE_FindFromRoot(xmlDoc, CFG_DOC_LOGICCONFIG);

                // Each part is fetched by its tag under the root element.
                XmlNode linkBarListNode = XML_NODE_GetChildNode(rootNode, CT_LinkBarList_1_0.CFG_NODE_LINKBARLIST);
                XmlNode traficSituationListNode = XML_NODE_GetChildNode(rootNode, CT_TraficSituationList_1_0.CFG_NODE_TRAFICSITUATIONLIST);
                XmlNode outputsNode = XML_NODE_GetChildNode(rootNode, CT_Outputs_1_0.CFG_NODE_OUTPUTS);

                // Situations are not checked against these link bars here. Check has to be called
                // separately to relink them and set their error flags.
                linkBarList = new CT_LinkBarList_1_0(linkBarListNode);
                // This constructor does not keep a reference to the link bar list.
                traficSituationList = new CT_TraficSituationList_1_0(traficSituationListNode);
                outputs = new CT_Outputs_1_0(outputsNode);

                // The output id list is aligned to the loaded situations, so saved outputs never
                // reference deleted situations.
                CoherenceOutputsWithTraficSituationList();
            }

            /// <summary>
            /// check if all the traficSituation id appears on the outputs list, remove traficSituation id which are not on the list aynmore
            /// </summary>
            public void CoherenceOutputsWithTraficSituationList()
            {
                // first, add the new traficSituation into the outputs list
                foreach (CT_TraficSituation_1_0 traficSituation in traficSituationList.list)
                {
                    // Step one: add each situation id that the outputs do not yet hold.
                    if (!outputs.traficSituationIdList.Contains(traficSituation.id))
                    {
                        outputs.traficSituationIdList.Add(traficSituation.id);
                    }
                }
                //then check if there is missing traficSituation id on the trafic situation list
                //iterate backwards, to allow remove from the list
                for (int i = outputs.traficSituationIdList.Count - 1; i >= 0; i--)
                {
                    // Example: situations 1 and 2 with output ids 2 and 9 become 2, 9, 1 after
                    // step one, and then 2, 1 once 9 is removed here.
                    int tsId = outputs.traficSituationIdList[i];
                    if(!traficSituationList.ExistId(tsId))
                    {
                        outputs.DelTraficSituation(tsId);
                    }
                }
            }

            //*****************************************************************************
            #region Serialisation sur fichier
            //*****************************************************
            public XmlDocument ToXmlDoc()
            {
                // The root element is created from a literal string and then filled with the three
                // parts.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<" + CFG_DOC_LOGICCONFIG + "></" + CFG_DOC_LOGICCONFIG + ">");

                // Link bars, then situations, then outputs. The reader fetches each one by its
                // tag.
                AddNodeToDocument(xmlDoc, linkBarList.ToXmlNode(xmlDoc));
                AddNodeToDocument(xmlDoc, traficSituationList.ToXmlNode(xmlDoc));
                AddNodeToDocument(xmlDoc, outputs.ToXmlNode(xmlDoc));

                return xmlDoc;
            }
            //*****************************************************
            public string ToXmlString()
            {
                // Serializes the same document that ToFile writes.
                return ToXmlDoc().OuterXml;
            }
            //*****************************************************
            public bool ToFile(string fileName)
            {
                try
                {
                    // Any save error, such as a bad path, is caught and reported as false.
                    ToXmlDoc().Save(fileName);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            #endregion
        }
        //*********************************************************************
        public class CT_LogicConfig_1_1
        {
            /// <summary>
            /// The same root tag as the 1_0 configuration.
            /// </summary>
            private const string CFG_DOC_LOGICCONFIG = "LogicConfigDoc";

            public CT_LinkBarList_1_1 linkBarList;
            public CT_TraficSituationList_1_1 traficSituationList;
            public CT_Outputs_1_1 outputs;
            /// <summary>
            /// The distance mode. Every constructor sets it before loading, and it is passed to the
            /// link bar list.
            /// </summary>
            private bool _metric;

            //**************************************************
            public CT_LogicConfig_1_1(bool metric)
            {
                _metric = metric;
                linkBarList = new CT_LinkBarList_1_1();
                traficSituationList = new CT_TraficSituationList_1_1(linkBarList);
                outputs = new CT_Outputs_1_1();
            }
            //**************************************************
            public CT_LogicConfig_1_1(string xmlSetting, string fileName, bool metric)
            {
                _metric = metric;

                try
                {
                    XmlDocument xmlDoc = new XmlDocument();

                    // The string takes priority over the file. Any load or parse failure falls
                    // back to an empty configuration.
                    if ((xmlSetting != null) && (xmlSetting != ""))
                        xmlDoc.LoadXml(xmlSetting);
                    else
                        if ((fileName != null) && (fileName != ""))
                            xmlDoc.Load(fileName);

                    // The metric flag must be set before this call because the link bars convert
                    // distances while they are read.
                    LoadFromXmlDocument(xmlDoc);
                }
                catch
                {
                    // The fallback parts replace anything that was only half loaded.
                    linkBarList = new CT_LinkBarList_1_1();
                    traficSituationList = new CT_TraficSituationList_1_1(linkBarList);
                    outputs = new CT_Outputs_1_1();
                }
            }
            //*****************************************************************************
            public CT_LogicConfig_1_1(XmlDocument xmlDoc, bool metric)
            {
                _metric = metric;
                // Unlike the string constructor, load errors are not caught here.
                LoadFromXmlDocument(xmlDoc);
            }
            //*****************************************************************************
            private void LoadFromXmlDocument(XmlDocument xmlDoc)
            {
                linkBarList = new CT_LinkBarList_1_1();

                //-------------------------------

                XmlNode rootNode = XML_NODE_FindFromRoot(xmlDoc, CFG_DOC_LOGICCONFIG);

                XmlNode linkBarListNode = XML_NODE_GetChildNode(rootNode, CT_LinkBarList_1_1.CFG_NODE_LINKBARLIST);
                XmlNode traficSituationListNode = XML_NODE_GetChildNode(rootNode, CT_TraficSituationList_1_1.CFG_NODE_TRAFICSITUATIONLIST);
                XmlNode outputsNode = XML_NODE_GetChildNode(rootNode, CT_Outputs_1_1.CFG_NODE_OUTPUTS);

                // Only the link bar list takes the metric flag. Situations and outputs hold no
                // distances.
                linkBarList = new CT_LinkBarList_1_1(linkBarListNode, _metric);
                traficSituationList = new CT_TraficSituationList_1_1(traficSituationListNode);
                outputs = new CT_Outputs_1_1(outputsNode);

                // retrieve the name of this outputs config
                XmlAttribute nodeName = xmlDoc.FirstChild.Attributes.GetNamedItem("name") as XmlAttribute;
                if (nodeName != null)
                {
                    // A missing name leaves outputs.name as the empty string from its initializer.
                    outputs.name = nodeName.Value;
                }
                // Same two-step alignment as in the 1_0 configuration.
                CoherenceOutputsWithTraficSituationList();
            }

            /// <summary>
            /// check if all the traficSituation id appears on the outputs list, remove traficSituation id which are not on the list aynmore
            /// </summary>
            public void CoherenceOutputsWithTraficSituationList()
            {
                // first, add the new traficSituation into the outputs list
                foreach (CT_TraficSituation_1_1 traficSituation in traficSituationList.list)
                {
                    // Missing situation ids are added in situation list order, after the ids
                    // already present.
                    if (!outputs.traficSituationIdList.Contains(traficSituation.id))
                    {
                        outputs.traficSituationIdList.Add(traficSituation.id);
                    }
                }
                //then check if there is missing traficSituation id on the trafic situation list
                //iterate backwards, to allow remove from the list
                for (int i = outputs.traficSituationIdList.Count - 1 ; i >= 0; i--)
                {
                    int tsId = outputs.traficSituationIdList[i];
                    if (!traficSituationList.ExistId(tsId))
                    {
                        outputs.DelTraficSituation(tsId);
                    }
                }
            }

            //*****************************************************************************
            #region Serialisation sur fichier
            //*****************************************************
            public XmlDocument ToXmlDoc()
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The root is created from a literal, then given the name attribute and the three
                // parts.
                xmlDoc.LoadXml("<" + CFG_DOC_LOGICCONFIG + "></" + CFG_DOC_LOGICCONFIG + ">");
                // The name goes on the root element so that LoadFromXmlDocument can read it back
                // from the first child.
                xmlDoc.DocumentElement.SetAttribute("name", outputs.name ?? "");

                AddNodeToDocument(xmlDoc, linkBarList.ToXmlNode(xmlDoc));
                AddNodeToDocument(xmlDoc, traficSituationList.ToXmlNode(xmlDoc));
                AddNodeToDocument(xmlDoc, outputs.ToXmlNode(xmlDoc));

                return xmlDoc;
            }
            //*****************************************************
            public string ToXmlString()
            {
                // Includes the name attribute on the root element.
                return ToXmlDoc().OuterXml;
            }
            //*****************************************************
            public bool ToFile(string fileName)
            {
                try
                {
                    // Save failures return false.
                    ToXmlDoc().Save(fileName);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            #endregion
        }
        //*********************************************************************
        public class CT_LogicConfigActions
        {
            /// <summary>
            /// Root tag of the actions document, separate from the logic configuration root.
            /// </summary>
            private const string CFG_NODE_ROOT_NAME = "ActionsLogicConfig";

            /// <summary>
            /// Record and communication settings. Defaults are rebuilt before each load.
            /// </summary>
            public CT_RecordList recordList;
            public CT_DiaserCommunication diaserComm;

            //**************************************************************
            public CT_LogicConfigActions()
            {
                // 24 default records and default connection settings.
                recordList = new CT_RecordList();
                diaserComm = new CT_DiaserCommunication();
            }
            //**************************************************************
            public CT_LogicConfigActions(string xmlString)
            {
                // Defaults are built before parsing, so a failure below leaves them in place.
                recordList = new CT_RecordList();
                diaserComm = new CT_DiaserCommunication();

                try
                {
                    // An empty string keeps the defaults. A null string throws inside the try and
                    // also keeps the defaults.
                    if (xmlString.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // A parse error is caught below, and the defaults stay.
                        xmlDoc.LoadXml(xmlString);

                        XmlNode rootNode = XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_ROOT_NAME);

                        // A missing root element leaves the defaults built above.
                        if (rootNode != null)
                        {
                            // The record list is loaded first. If it throws, the communication
                            // settings keep their defaults too.
                            XmlNode recordListNode = XML_NODE_GetChildNode(rootNode, CT_RecordList.CFG_NODE_RECORDLIST);
                            recordList = new CT_RecordList(recordListNode);

                            XmlNode diaserCommNode = XML_NODE_GetChildNode(rootNode, CT_DiaserCommunication.CFG_NODE_DIASERCOMM);
                            diaserComm = new CT_DiaserCommunication(diaserCommNode);
                        }

                    }

                }
                catch { }
            }
            //*****************************************************
            public bool LoadFromFile(string fileName)
            {
                // Defaults are rebuilt first, so a failed load leaves a usable object and returns
                // false.
                recordList = new CT_RecordList();
                diaserComm = new CT_DiaserCommunication();

                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Load errors, such as a missing file, are caught and return false.
                    xmlDoc.Load(fileName);

                    XmlNode rootNode = XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_ROOT_NAME);

                    // A document with a different root keeps the defaults and returns false.
                    if (rootNode == null)
                        return false;

                    XmlNode recordListNode = XML_NODE_GetChildNode(rootNode, CT_RecordList.CFG_NODE_RECORDLIST);
                    // If this throws, recordList stays at its default, diaserComm is not loaded,
                    // and false is returned.
                    recordList = new CT_RecordList(recordListNode);

                    XmlNode diaserCommNode = XML_NODE_GetChildNode(rootNode, CT_DiaserCommunication.CFG_NODE_DIASERCOMM);
                    diaserComm = new CT_DiaserCommunication(diaserCommNode);

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            //*****************************************************
            public string ToXmlString()
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The same document as ToXmlDoc, returned as text.
                xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + "></" + CFG_NODE_ROOT_NAME + ">");

                AddNodeToDocument(xmlDoc, recordList.ToXmlNode(xmlDoc));
                AddNodeToDocument(xmlDoc, diaserComm.ToXmlNode(xmlDoc));

                // InnerXml of the document is the root element and its children, with no XML
                // declaration.
                return xmlDoc.InnerXml;
            }
            //*****************************************************
            public XmlDocument ToXmlDoc()
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + "></" + CFG_NODE_ROOT_NAME + ">");

                AddNodeToDocument(xmlDoc, recordList.ToXmlNode(xmlDoc));
                AddNodeToDocument(xmlDoc, diaserComm.ToXmlNode(xmlDoc));

                return xmlDoc;
            }
            //*****************************************************
            public bool ToFile(string fileName)
            {
                try
                {
                    // Save errors return false.
                    ToXmlDoc().Save(fileName);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            //*****************************************************
        }
        #endregion
        //*********************************************************************
    }
}
