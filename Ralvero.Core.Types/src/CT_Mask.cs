/*
 * Holds one camera's mask configuration (global settings, regions, geometry, possible functions,
 * lanes and outputs) and moves it to and from XML strings, files and nodes. Each string-based load
 * strips an optional "CPR" prefix and decompresses the rest. It then parses the XML, finds the
 * Mask node and hands it to LoadFromNode or LoadFromXcamNode. Both of these fall back to fresh
 * default parts when the node is missing or anything throws. ToXmlDoc and ToXmlNode write the
 * parts back in the order LoadFromNode needs, and GetClone relies on that round trip. Other
 * members validate lanes into Error lists, compare masks part by part, copy definition data from a
 * reference mask, and switch incident inhibition or lane direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Ralvero.Core.Types
{
    /// <summary>Classe de gestion du masque</summary>
    public partial class CT_Mask
    {
        /// <summary>
        /// Returns the first mask in the list whose GetCameraId matches, so with duplicates the
        /// earlier entry wins. A null list or no match gives null, and callers must handle that.
        /// </summary>
        public static CT_Mask FindFromList(List<CT_Mask> masks, int cameraId)
        {
            if (masks != null)
                foreach (CT_Mask m in masks)
                {
                    if (m.GetCameraId() == cameraId)
                        return m;
                }
            return null;
        }

        /// <summary>
        /// Builds a fresh list on every read, so repeated reads give new, independent lists. It
        /// first gathers geometry errors and per-lane errors, both checked against the image size
        /// in global. Lane checks skip the system lane. Each repeat of an id adds one blocking
        /// Lane_DuplicatedId error carrying that id, but its first occurrence does not. For
        /// example, ids 1, 2, 1, 1 give two duplicate errors and a count of 4. A null lanes part
        /// counts as zero lanes and so reports Lane_NoLaneDefined.
        /// </summary>
        public List<Error> Errors
        {
            get
            {
                List<Error> errors = new List<Error>();
                if (geometry != null)
                    errors.AddRange(geometry.GetGeometryErrors(global.imgWidth, global.imgHeight));
                List<int> ids = new List<int>();
                int nbLaneCount = 0;
                if (lanes != null)
                    foreach (CT_Lanes.CT_Lane l in lanes.Lanes.Where(l => l.laneId != Ralvero.Core.Types.Mask.LaneType.SystemLaneId))
                    {
                        nbLaneCount++;
                        errors.AddRange(l.GetLaneErrors(global.imgWidth, global.imgHeight, geometry));
                        if (ids.Contains(l.laneId))
                            errors.Add(new CT_Mask.Error(Error.EError.Lane_DuplicatedId, CT_Mask.Error.ECategory.Lanes, l.laneId, true));
                        ids.Add(l.laneId);
                    }
                // At most one count error is added: either the count is above the maximum or it is
                // zero, never both.
                if (nbLaneCount > CT_Lanes.MaxLaneCount)
                    errors.Add(new CT_Mask.Error(Error.EError.Lane_ExceedMaxLaneCount, CT_Mask.Error.ECategory.Lanes));
                if (nbLaneCount == 0)
                    errors.Add(new CT_Mask.Error(Error.EError.Lane_NoLaneDefined, CT_Mask.Error.ECategory.Lanes));
                return errors;
            }
        }

        // Erreurs de vois uniquement
        public List<Error> GlobalLaneErrors
        {
            // Same lane-id and lane-count checks as Errors, without geometry or per-lane content
            // checks. Use it when only the lane set as a whole matters. The duplicate rule
            // matches: ids 4, 4 give one blocking Lane_DuplicatedId for id 4.
            get
            {
                List<Error> errors = new List<Error>();
                List<int> ids = new List<int>();
                int nbLaneCount = 0;
                if (lanes != null)
                    foreach (CT_Lanes.CT_Lane l in lanes.Lanes.Where(l => l.laneId != Ralvero.Core.Types.Mask.LaneType.SystemLaneId))
                    {
                        nbLaneCount++;
                        if (ids.Contains(l.laneId))
                            errors.Add(new CT_Mask.Error(Error.EError.Lane_DuplicatedId, CT_Mask.Error.ECategory.Lanes, l.laneId, true));
                        ids.Add(l.laneId);
                    }
                if (nbLaneCount > CT_Lanes.MaxLaneCount)
                    errors.Add(new CT_Mask.Error(Error.EError.Lane_ExceedMaxLaneCount, CT_Mask.Error.ECategory.Lanes));
                if (nbLaneCount == 0)
                    errors.Add(new CT_Mask.Error(Error.EError.Lane_NoLaneDefined, CT_Mask.Error.ECategory.Lanes));
                return errors;
            }
        }

        /// <summary>
        /// Picks a type for a new lane from what possibleFunctions allows. LANE is used if allowed.
        /// Otherwise the first possible lane whose type differs from SYSTEM() is used. If every
        /// possible lane is SYSTEM, the first entry is used. When LANE is not allowed and the
        /// possible-lane list is empty, SetLaneType is never called and the lane keeps whatever
        /// type its constructor gave it. The lane is returned, not added to lanes.
        /// </summary>
        public CT_Lanes.CT_Lane CreateNewLane()
        {
            CT_Lanes.CT_Lane l = new CT_Lanes.CT_Lane();
            Ralvero.Core.Types.Mask.LaneType t = new Ralvero.Core.Types.Mask.LaneType(Ralvero.Core.Types.Mask.LaneType.LANETYPE.LANE.ToString());
            if (possibleFunctions.ContainsPossibleLaneType(t))
                l.SetLaneType(t, possibleFunctions);
            else if (possibleFunctions.possibleLane.Count > 0)
            {
                // Captured before the loop so it is still available as the last fallback when no
                // non-system type is found.
                Ralvero.Core.Types.Mask.LaneType firstType = new Ralvero.Core.Types.Mask.LaneType(possibleFunctions.possibleLane[0].laneType.ToString());
                bool typeAssigned = false;
                foreach (CT_PossibleFunctions.CT_PossibleLane pl in possibleFunctions.possibleLane)
                    if (pl.laneType != Ralvero.Core.Types.Mask.LaneType.SYSTEM())
                    {
                        l.SetLaneType(pl.laneType, possibleFunctions);
                        typeAssigned = true;
                        break;
                    }
                if (!typeAssigned)
                {
                    l.SetLaneType(firstType, possibleFunctions);
                }
            }
            return l;
        }

        /// <summary>
        /// Field initializers give every part a default instance before any constructor body runs.
        /// LoadFromNode keeps these defaults for any child node that is absent from the XML.
        /// </summary>
        public CT_Global global = new CT_Global();
        public CT_Regions regions = new CT_Regions();
        public CT_Geometry geometry = new CT_Geometry();
        public CT_PossibleFunctions possibleFunctions = new CT_PossibleFunctions();
        public CT_Lanes lanes = new CT_Lanes();
        /// <summary>
        /// Only LoadFromXcamNode replaces outputs. LoadFromNode leaves this default in place, and
        /// ToXmlDoc and ToXmlNode do not write it, so outputs do not survive GetClone.
        /// </summary>
        public CT_Outputs outputs = new CT_Outputs((XmlNode)null);
        public const int MinXmlStringSize = 13;
        public const string CFG_NODE_MASK = "Mask";
        public const string CFG_NODE_MASKANA = "MaskAna";
        private const string CFG_NODE_GEOMETRY = "Geometry";

        /// <summary>
        /// Set from the CameraId attribute by the loaders and then, in most constructors,
        /// overwritten by the cameraId argument. Because int.TryParse writes its out value, an
        /// attribute that is missing or unparsable sets it to 0.
        /// </summary>
        private int _cameraId;
        public int CameraId
        {
            get
            {
                return _cameraId;
            }
            set
            {
                _cameraId = value;
            }
        }

        /// <summary>
        /// Falls back to "?" and, in GroupId, to -1 when global is null, so callers get a value
        /// instead of an exception.
        /// </summary>
        public string CameraName
        {
            get
            {
                if (global != null)
                    return global.CameraName;
                return "?";
            }
        }

        public int GroupId
        {
            get
            {
                if (global != null)
                    return global.groupId;
                return -1;
            }
        }

        /// <summary>
        /// All three inhibition getters delegate to lanes and return CT_Inhibit.NA when lanes is
        /// null.
        /// </summary>
        public Ralvero.Core.Types.Aid.CT_Inhibit Inhibition
        {
            get
            {
                if (lanes != null)
                    return lanes.inhibit;
                return Ralvero.Core.Types.Aid.CT_Inhibit.NA;
            }
        }

        public Ralvero.Core.Types.Aid.CT_Inhibit InhibitionExceptSystemLane
        {
            get
            {
                if (lanes != null)
                    return lanes.InhibitionExceptSystemLane;
                return Ralvero.Core.Types.Aid.CT_Inhibit.NA;
            }
        }

        public Ralvero.Core.Types.Aid.CT_Inhibit InhibitionSystemLane
        {
            get
            {
                if (lanes != null)
                    return lanes.InhibitionSystemLane;
                return Ralvero.Core.Types.Aid.CT_Inhibit.NA;
            }
        }

        /// <summary>
        /// Looks only at the system lane. It is true when that lane has at least one active
        /// incident of type STOP_F, STOP_C or STOP_VISIO. Inactive incidents of those types do not
        /// count, and with no system lane the result is false.
        /// </summary>
        public bool existIncVisioPad
        {
            get
            {
                bool exist = false;
                if (lanes != null)
                {
                    CT_Lanes.CT_Lane l = lanes.GetSystemLane();
                    if (l != null)
                    {
                        for (int iInc = 0; iInc < l.incCount; iInc++)
                        {
                            CT_Lanes.CT_Lane.CT_Incident i = l.GetIncident(iInc);
                            if (i.incActive)
                                if (i.incType == Ralvero.Core.Types.Aid.IncType.STOP_F()
                                    || i.incType == Ralvero.Core.Types.Aid.IncType.STOP_C()
                                    || i.incType == Ralvero.Core.Types.Aid.IncType.STOP_VISIO())
                                    exist = true;
                        }
                    }
                }

                return exist;
            }
        }
        /// <summary>
        /// Scans every lane, the system lane included, and becomes true as soon as any active
        /// incident is found whose type is not an incident record. Masks with no lanes or only
        /// inactive incidents give false.
        /// </summary>
        public bool allowInhibition
        {
            get
            {
                bool allow = false;
                if (lanes != null)
                    for (int ilane = 0; ilane < lanes.Count; ilane++)
                    {
                        CT_Lanes.CT_Lane l = lanes.GetLaneByIndex(ilane);
                        if (l != null)
                            for (int iInc = 0; iInc < l.incCount; iInc++)
                            {
                                CT_Lanes.CT_Lane.CT_Incident i = l.GetIncident(iInc);
                                if (i.incActive)
                                    if (i.incType.IsIncidentRecord() == false)
                                        allow = true;
                            }
                    }
                return allow;
            }
        }

        /// <summary>
        /// Any exception while reading possibleFunctions, for example when it is null, makes the
        /// getter return false instead of throwing.
        /// </summary>
        public bool allowConfigGui
        {
            get
            {
                try
                {
                    // Le bouton sur la carte est affiché lorsque l'on a plus d'une voie ou que l'on a des incidents "configurables" (comptage, file d'attente,..)
                    return possibleFunctions.possibleLane.Count > 1 ||
                           possibleFunctions.ContainsPossibleIncType(Aid.IncType.USER()) ||
                           possibleFunctions.ExistsPossibleTraficMesType();
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>Constructeur</summary>
        public CT_Mask()
        {
            // These reassignments repeat the field initializers and leave camera id at its default
            // of 0.
            this.global = new CT_Global();
            this.regions = new CT_Regions();
            this.geometry = new CT_Geometry();
            this.possibleFunctions = new CT_PossibleFunctions();
            this.lanes = new CT_Lanes();
        }

        /// <summary>Constructeur</summary>
        public CT_Mask(int cameraId)
        {
            this.global = new CT_Global();
            this.regions = new CT_Regions();
            this.geometry = new CT_Geometry();
            this.possibleFunctions = new CT_PossibleFunctions();
            this.lanes = new CT_Lanes();
            _cameraId = cameraId;
        }

        /// <summary>Constructeur par node</summary>
        public CT_Mask(int cameraId, string xmlString)
        {
            XmlNode nodeMask = null;
            try
            {
                // Unlike the other string overloads, this one tests for null itself. It also only
                // parses text whose trimmed form starts with "<", so undecodable or non-XML input
                // leads quietly to a default mask.
                if (xmlString != null && xmlString.Length > 0)
                {
                    string xml = null;
                    // A "CPR" prefix marks compressed content: the three prefix characters are
                    // removed and only the remainder is decompressed.
                    if (xmlString.StartsWith("CPR"))
                        xml = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
                    else
                        xml = xmlString;
                    if (xml.Trim().StartsWith("<"))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xml);
                        nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
                    }
                }
            }
            catch
            {
            }
            // Runs even when nodeMask stayed null, which gives a mask of fresh default parts. The
            // camera id is assigned afterwards so the argument overrides any CameraId attribute in
            // the XML. GetClone depends on this constructor.
            this.LoadFromNode(nodeMask, false);
            _cameraId = cameraId;
        }

        /// <summary>Constructeur par node</summary>
        public CT_Mask(int cameraId, string xmlString, bool isXCamNg, out bool xmlError)
        {
            // xmlError is set only when decompression, parsing or lookup throws. A null string
            // also sets it, because Length throws inside the try. An empty string throws nothing,
            // so it yields a default mask with xmlError false.
            xmlError = false;
            XmlNode nodeMask = null;
            try
            {
                if (xmlString.Length > 0)
                {
                    string xml = null;
                    if (xmlString.StartsWith("CPR"))
                        xml = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
                    else
                        xml = xmlString;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
                }
            }
            catch
            {
                xmlError = true;
            }
            this.LoadFromNode(nodeMask, isXCamNg);
            _cameraId = cameraId;
        }

        /// <summary>Constructeur par node</summary>
        public static CT_Mask CreateMaskFromXml(int cameraId, string xmlString, bool isXCamNg, out bool xmlError)
        {
            // Unlike the constructors, this factory returns null instead of a default mask. It
            // returns null whenever no Mask node was obtained, whether the input was empty, failed
            // to parse, or lacked that node. In all those cases xmlError is true.
            xmlError = false;
            CT_Mask mask = null;
            XmlNode nodeMask = null;
            try
            {
                if (xmlString.Length > 0)
                {
                    string xml = null;
                    if (xmlString.StartsWith("CPR"))
                        xml = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
                    else
                        xml = xmlString;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
                }
            }
            catch
            {
                xmlError = true;
            }
            if (nodeMask != null)
            {
                mask = new CT_Mask();
                mask.LoadFromNode(nodeMask, isXCamNg);
                // Set after loading so the argument replaces the CameraId attribute read from the
                // XML.
                mask.CameraId = cameraId;
            }
            else
            {
                xmlError = true;
            }
            return mask;
        }

        /// <summary>Constructeur par node</summary>
        public CT_Mask(int cameraId, string xmlString, bool isXCamNg)
        {
            // Failures are swallowed without any flag. A null or bad string simply produces a
            // default mask carrying the given camera id.
            XmlNode nodeMask = null;
            try
            {
                if (xmlString.Length > 0)
                {
                    string xml = null;
                    if (xmlString.StartsWith("CPR"))
                        xml = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
                    else
                        xml = xmlString;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
                }
            }
            catch
            {
            }
            this.LoadFromNode(nodeMask, isXCamNg);
            _cameraId = cameraId;
        }

        /// <summary>Constructeur par node</summary>
        public CT_Mask(string xmlString, bool isXCamNg)
        {
            // No camera id argument: the id comes only from the node's CameraId attribute, and
            // becomes 0 when that attribute is absent or unparsable.
            XmlNode nodeMask = null;
            try
            {
                if (xmlString.Length > 0)
                {
                    string xml = null;
                    if (xmlString.StartsWith("CPR"))
                        xml = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
                    else
                        xml = xmlString;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
                }
            }
            catch
            {
            }
            this.LoadFromNode(nodeMask, isXCamNg);
        }

        /// <summary>
        /// Differs from the constructors by loading through LoadFromXcamNode, which also reads an
        /// Outputs child and always parses PossibleFunctions with isXCamNg false. Any failure still
        /// returns a non-null default mask.
        /// </summary>
        public static CT_Mask ImportXCamMask(string xmlString)
        {
            CT_Mask mask = new CT_Mask();
            XmlNode nodeMask = null;
            try
            {
                if (xmlString.Length > 0)
                {
                    string xml = null;
                    if (xmlString.StartsWith("CPR"))
                        xml = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
                    else
                        xml = xmlString;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
                }
            }
            catch
            {
            }
            mask.LoadFromXcamNode(nodeMask);
            return mask;
        }

        /// <summary>Constructeur par node</summary>
        public CT_Mask(System.Xml.XmlNode nodeMask)
        {
            // Camera id comes from the node's attribute. A null node gives default parts.
            this.LoadFromNode(nodeMask, false);
        }

        /// <summary>Constructeur par fichier</summary>
        public CT_Mask(string fileName, int cameraId)
        {
            // Reads the whole file as XML. A missing or unreadable file is swallowed and leaves a
            // default mask with the given camera id.
            XmlNode nodeMask = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(fileName);
                nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
            }
            catch
            {
            }
            this.LoadFromNode(nodeMask, false);
            _cameraId = cameraId;
        }

        /// <summary>
        /// Returns false only when loading the file or finding the node throws. If the lookup
        /// returns null without throwing, LoadFromNode resets to defaults and true is still
        /// returned.
        /// </summary>
        private bool LoadFromFile(string fileName)
        {
            XmlNode nodeMask = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(fileName);
                nodeMask = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MASK);
            }
            catch
            {
                return false;
            }
            this.LoadFromNode(nodeMask, false);
            return true;
        }

        /// <summary>
        /// Dispatches each child by name to the matching part constructor and ignores unknown
        /// names. Lanes are built with the current possibleFunctions, so a PossibleFunctions child
        /// must come before Lanes in the XML. Otherwise the lanes see the previous or default
        /// functions. ToXmlNode writes them in that order. If anything throws midway, every part is
        /// replaced by a default, discarding the parts already read.
        /// </summary>
        private void LoadFromNode(System.Xml.XmlNode nodeMask, bool isXCamNg)
        {
            try
            {
                if (nodeMask != null)
                {
                    int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeMask, "CameraId"), out _cameraId);
                    foreach (System.Xml.XmlNode n in Ralvero.Core.Syst.xml.XML_NODE_GetChilds(nodeMask))
                    {
                        if (n.Name == "Global")
                            this.global = new CT_Global(n);
                        else if (n.Name == "Regions")
                            this.regions = new CT_Regions(n);
                        else if (n.Name == CFG_NODE_GEOMETRY)
                            this.geometry = new CT_Geometry(n);
                        else if (n.Name == "PossibleFunctions")
                            this.possibleFunctions = new CT_PossibleFunctions(n, isXCamNg);
                        else if (n.Name == "Lanes")
                            this.lanes = new CT_Lanes(n, this.possibleFunctions);
                    }
                }
                else
                {
                    this.global = new CT_Global();
                    this.regions = new CT_Regions();
                    this.geometry = new CT_Geometry();
                    this.possibleFunctions = new CT_PossibleFunctions();
                    this.lanes = new CT_Lanes();
                }
            }
            catch
            {
                this.global = new CT_Global();
                this.regions = new CT_Regions();
                this.geometry = new CT_Geometry();
                this.possibleFunctions = new CT_PossibleFunctions();
                this.lanes = new CT_Lanes();
            }
        }

        /// <summary>
        /// Same dispatch as LoadFromNode plus an Outputs child. On a null node or any exception it
        /// also resets outputs, using the parameterless constructor.
        /// </summary>
        private void LoadFromXcamNode(System.Xml.XmlNode nodeMask)
        {
            try
            {
                if (nodeMask != null)
                {
                    int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeMask, "CameraId"), out _cameraId);
                    foreach (System.Xml.XmlNode n in Ralvero.Core.Syst.xml.XML_NODE_GetChilds(nodeMask))
                    {
                        if (n.Name == "Global")
                            this.global = new CT_Global(n);
                        else if (n.Name == "Regions")
                            this.regions = new CT_Regions(n);
                        else if (n.Name == CFG_NODE_GEOMETRY)
                            this.geometry = new CT_Geometry(n);
                        else if (n.Name == "PossibleFunctions")
                            this.possibleFunctions = new CT_PossibleFunctions(n, false);
                        else if (n.Name == "Lanes")
                            this.lanes = new CT_Lanes(n, this.possibleFunctions);
                        else if (n.Name == "Outputs")
                            this.outputs = new CT_Outputs(n);
                    }
                }
                else
                {
                    this.global = new CT_Global();
                    this.regions = new CT_Regions();
                    this.geometry = new CT_Geometry();
                    this.possibleFunctions = new CT_PossibleFunctions();
                    this.lanes = new CT_Lanes();
                    this.outputs = new CT_Outputs();
                }
            }
            catch
            {
                this.global = new CT_Global();
                this.regions = new CT_Regions();
                this.geometry = new CT_Geometry();
                this.possibleFunctions = new CT_PossibleFunctions();
                this.lanes = new CT_Lanes();
                this.outputs = new CT_Outputs();
            }
        }

        public int GetCameraId()
        {
            return _cameraId;
        }

        /// <summary>
        /// The root is created as an empty Mask element. The parts are then added in the order
        /// Global, Regions, Geometry, PossibleFunctions, Lanes, which keeps PossibleFunctions ahead
        /// of Lanes for reloading. The CameraId attribute goes on last. Null parts are skipped, and
        /// outputs are not written.
        /// </summary>
        public System.Xml.XmlDocument ToXmlDoc()
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml("<" + CFG_NODE_MASK + "></" + CFG_NODE_MASK + ">");
            if (this.global != null)
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, this.global.ToXmlNode(xmlDoc));
            if (this.regions != null)
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, this.regions.ToXmlNode(xmlDoc));
            if (this.geometry != null)
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, this.geometry.ToXmlNode(xmlDoc));
            if (this.possibleFunctions != null)
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, this.possibleFunctions.ToXmlNode(xmlDoc));
            if (this.lanes != null)
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, this.lanes.ToXmlNode(xmlDoc));
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, "CameraId", _cameraId));
            return xmlDoc;
        }

        public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
        {
            return this.ToXmlNode(xmlDoc, CFG_NODE_MASK);
        }

        /// <summary>
        /// Builds the same content as ToXmlDoc under a node named by the caller. The node is
        /// returned for the caller to place, which lets a mask be embedded in a larger document.
        /// </summary>
        public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc, string nodeName)
        {
            System.Xml.XmlNode node = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, nodeName);
            if (this.global != null)
                Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, this.global.ToXmlNode(xmlDoc));
            if (this.regions != null)
                Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, this.regions.ToXmlNode(xmlDoc));
            if (this.geometry != null)
                Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, this.geometry.ToXmlNode(xmlDoc));
            if (this.possibleFunctions != null)
                Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, this.possibleFunctions.ToXmlNode(xmlDoc));
            if (this.lanes != null)
                Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, this.lanes.ToXmlNode(xmlDoc));
            Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, "CameraId", _cameraId));
            return node;
        }

        /// <summary>
        /// The current file is read first so an unchanged mask is not rewritten. If it cannot be
        /// read, the comparison runs against an empty document and the file is written. The method
        /// returns false only when building or saving the document throws.
        /// </summary>
        public bool ToFile(string fileName)
        {
            XmlDocument xmlDocSave = new XmlDocument();
            try
            {
                xmlDocSave.Load(fileName);
            }
            catch
            {
            }
            try
            {
                System.Xml.XmlDocument xmlDoc = ToXmlDoc();
                if (xmlDoc.InnerXml != xmlDocSave.InnerXml)
                    xmlDoc.Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string ToXmlString()
        {
            System.Xml.XmlDocument xmlDoc = ToXmlDoc();
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Sets the flag on every incident of every lane, the system lane included. Unlike the
        /// other overload it swallows nothing, so a null lanes part or a null lane throws.
        /// </summary>
        public void Inhibit(bool inhibit)
        {
            for (int ilane = 0; ilane < lanes.Count; ilane++)
            {
                CT_Lanes.CT_Lane l = lanes.GetLaneByIndex(ilane);
                for (int i = 0; i < lanes.GetLaneByIndex(ilane).incCount; i++)
                    l.GetIncident(i).incInhibit = inhibit;
            }
        }
        /// <summary>
        /// -1 acts as a wildcard for both arguments. Inhibit(-1, -1, true) flags every incident on
        /// every lane. Inhibit(5, -1, false) clears all incidents of the lane with id 5. Inhibit(5,
        /// t, true) touches only incident type t on that lane. incType is cast to the INCTYPE
        /// enumeration, and a type the lane lacks gives a negative index and no change. Exceptions
        /// are swallowed after any changes already made.
        /// </summary>
        public void Inhibit(int idLane, int incType, bool inhibit)
        {
            try
            {
                if (idLane == -1)
                { // toutes voies
                    for (int ilane = 0; ilane < lanes.Count; ilane++)
                    {
                        CT_Lanes.CT_Lane l = lanes.GetLaneByIndex(ilane);
                        if (l != null)
                        {
                            if (incType == -1)
                            { // toutes incidents
                                for (int iInc = 0; iInc < l.incCount; iInc++)
                                    l.GetIncident(iInc).incInhibit = inhibit;
                            }
                            else
                            { // incident ciblé
                                int nInc = l.GetIncidentIndex((Ralvero.Core.Types.Aid.IncType.INCTYPE)incType);
                                if (nInc >= 0)
                                    l.GetIncident(nInc).incInhibit = inhibit;
                            }
                        }
                    }
                }
                else
                { // voie ciblé
                    CT_Lanes.CT_Lane l = lanes.GetLaneByIndex(lanes.GetLaneIndex(idLane));
                    if (l != null)
                    {
                        if (incType == -1)
                        { // toutes incidents
                            for (int i = 0; i < l.incCount; i++)
                                l.GetIncident(i).incInhibit = inhibit;
                        }
                        else
                        { // incident ciblé
                            int nInc = l.GetIncidentIndex((Ralvero.Core.Types.Aid.IncType.INCTYPE)incType);
                            if (nInc >= 0)
                                l.GetIncident(nInc).incInhibit = inhibit;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Leaves the lane untouched when the id is not found. A direction's ToInt value decides
        /// the change: with normalDirection, 3 becomes APPROACHING and 4 becomes OUTGOING;
        /// otherwise 1 becomes APPROACHING_INVERTED and 2 becomes OUTGOING_INVERTED. Any other
        /// value is kept, so repeating a call changes nothing further.
        /// </summary>
        public void SetTrafficDirection(int idLane, bool normalDirection)
        {
            CT_Lanes.CT_Lane l = lanes.GetLaneByIndex(lanes.GetLaneIndex(idLane));
            if (l == null)
                return;
            if (normalDirection)
            {
                if (l.direction.ToInt() == 3)
                    l.direction = new Ralvero.Core.Types.Mask.Direction(Ralvero.Core.Types.Mask.Direction.DIRECTION.APPROACHING);
                else if (l.direction.ToInt() == 4)
                    l.direction = new Ralvero.Core.Types.Mask.Direction(Ralvero.Core.Types.Mask.Direction.DIRECTION.OUTGOING);
            }
            else
            {
                if (l.direction.ToInt() == 1)
                    l.direction = new Ralvero.Core.Types.Mask.Direction(Ralvero.Core.Types.Mask.Direction.DIRECTION.APPROACHING_INVERTED);
                else if (l.direction.ToInt() == 2)
                    l.direction = new Ralvero.Core.Types.Mask.Direction(Ralvero.Core.Types.Mask.Direction.DIRECTION.OUTGOING_INVERTED);
            }
        }

        /// <summary>
        /// Returns false when a lane has a negative laneLengthM, but only lanes with at least one
        /// incident are looked at, because the inner loop runs incCount times. A mask with no lanes
        /// gives true.
        /// </summary>
        public bool LaneLengthsOk()
        {
            for (int ilane = 0; ilane < lanes.Count; ilane++)
            {
                for (int i = 0; i < lanes.GetLaneByIndex(ilane).incCount; i++)
                    if (lanes.GetLaneByIndex(ilane).laneLengthM < 0)
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the masks match, otherwise a short label for the first difference.
        /// Checks run in the order camera id, geometry, global, regions, lanes, and the global and
        /// lanes checks pass their own labels through. possibleFunctions is not compared.
        /// </summary>
        public string IsSimilarTo(CT_Mask mask)
        {
            if (mask == null)
                return "mask=null";
            if (this.CameraId != mask.CameraId)
                return "camera id";
            if (!geometry.IsSimilarTo(mask.geometry))
                return "geometry";
            string strRet = global.IsSimilarTo(mask.global);
            if (strRet != null)
                return strRet;
            if (!regions.IsSimilarTo(mask.regions))
                return "regions";
            strRet = lanes.IsSimilarTo(mask.lanes);
            if (strRet != null)
                return strRet;
            return null;
        }
        /// <summary>
        /// Boolean variant that ignores camera id and possibleFunctions, plus whatever image and
        /// adjacency settings the global and lanes comparisons exclude. Any difference gives false.
        /// </summary>
        public bool IsSimilarToExceptAjacenceAndImg(CT_Mask mask)
        {
            if (mask == null)
                return false;
            if (!geometry.IsSimilarTo(mask.geometry))
                return false;
            if (global.IsSimilarToExceptImgAndAdj(mask.global)!=null)
                return false;
            if (!regions.IsSimilarTo(mask.regions))
                return false;
            if (!lanes.IsSimilarToExceptAdjacence(mask.lanes))
                return false;
            return true;
        }
        /// <summary>
        /// Like IsSimilarTo but without the camera id check, and with the global comparison that
        /// leaves image settings out.
        /// </summary>
        public string IsSimilarToExceptImg(CT_Mask mask)
        {
            if (mask == null)
                return "mask=null";
            if (!geometry.IsSimilarTo(mask.geometry))
                return "geometry";
            string strRet = global.IsSimilarToExceptImg(mask.global);
            if (strRet != null)
                return strRet;
            if (!regions.IsSimilarTo(mask.regions))
                return "regions";

            strRet = lanes.IsSimilarTo(mask.lanes);
            if (strRet != null)
                return strRet;
            return null;
        }

        /// <summary>
        /// True only when geometry, global settings, regions and lane geometry all match. Camera
        /// id, possibleFunctions and anything lanes.HaveSameLanesGeometrics ignores do not affect
        /// it.
        /// </summary>
        public bool HaveSimilarLanesAndGeometry(CT_Mask mask)
        {
            if (mask == null)
                return false;
            if (!geometry.IsSimilarTo(mask.geometry))
                return false;
            if (!global.HaveSimilarSettings(mask.global))
                return false;
            if (!regions.IsSimilarTo(mask.regions))
                return false;
            if (!lanes.HaveSameLanesGeometrics(mask.lanes))
                return false;
            return true;
        }
        /// <summary>
        /// Renvoi true si les règles d'inhibition et de trafic sont identiques
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        public bool HaveSimilarInhibitionRules(CT_Mask mask)
        {
            // Only the lanes part is compared. A null argument gives false.
            if (mask == null)
                return false;
            if (!lanes.HaveSameInhibitionRules(mask.lanes))
                return false;
            return true;
        }

        /// <summary>
        /// Renvoie le mask clone
        /// </summary>
        /// <returns></returns>
        public CT_Mask GetClone()
        {
            // Deep copy made by serialising to an XML string and loading it back, so it costs a
            // full round trip. outputs is not carried over, and the camera id is passed
            // explicitly.
            CT_Mask mCopy = new CT_Mask(_cameraId, ToXmlString());
            return mCopy;
        }

        /// <summary>
        /// Recopie les fonctions depuis mask
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        public bool MergeDefinitions(CT_Mask mask)
        {
            // The image size is taken from the other mask only when either own dimension is
            // negative, and then both are copied together. For example, -1x480 merged with 640x480
            // becomes 640x480. The result is true if that happened or if possibleFunctions.Merge
            // reported a change. A null argument gives false.
            bool ret = false;
            if (mask != null)
            {
                if (global.imgHeight < 0 || global.imgWidth < 0)
                {
                    global.imgHeight = mask.global.imgHeight;
                    global.imgWidth = mask.global.imgWidth;
                    ret = true;
                }
                ret |= possibleFunctions.Merge(mask.possibleFunctions);
            }
            return ret;
        }

        /// <summary>
        /// Reprend les données depuis le masque définition (taille, possibles fonctions, et ajacence)
        /// </summary>
        /// <param name="definitionMask"></param>
        /// <returns></returns>
        public bool CorrectFromDefinition(CT_Mask definitionMask)
        {
            // Brings this mask in line with a reference mask and reports whether anything changed.
            // possibleFunctions is replaced by the reference object when IsSimilarTo returns a
            // difference label. Each image dimension is copied independently when it differs.
            if (definitionMask == null)
                return false;
            bool changed = false;
            // Correction des possibles fonctions
            if (possibleFunctions.IsSimilarTo(definitionMask.possibleFunctions) != null)
            {
                possibleFunctions = definitionMask.possibleFunctions;
                changed = true;
            }

            // Correction de la taille si nécéssaire
            if (global.imgHeight != definitionMask.global.imgHeight)
            {
                global.imgHeight = definitionMask.global.imgHeight;
                changed = true;
            }
            if (global.imgWidth != definitionMask.global.imgWidth)
            {
                global.imgWidth = definitionMask.global.imgWidth;
                changed = true;
            }

            // Correction des paramètres d'adjacence si nécéssaire
            if (global.autoAdj && lanes != null && lanes.Lanes != null && definitionMask != null && definitionMask.lanes != null)
            {
                if (!lanes.lanesSettings.HaveSimilarSettings(definitionMask.lanes.lanesSettings))
                {
                    lanes.lanesSettings = definitionMask.lanes.lanesSettings;
                    changed = true;
                }

                foreach (CT_Lanes.CT_Lane l in lanes.Lanes)
                {
                    CT_Lanes.CT_Lane l2 = definitionMask.lanes.GetLaneById(l.laneId);
                    if (l2 != null && (l.laneIdLeft != l2.laneIdLeft || l.laneIdRigth != l2.laneIdRigth))
                    {
                        l.laneIdLeft = l2.laneIdLeft;
                        l.laneIdRigth = l2.laneIdRigth;
                        changed = true;
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Reprend uniquement les données d'adjacence depuis le masque définition
        /// </summary>
        public bool CorrectAdjacenceAndImgFromDefinition(CT_Mask definitionMask)
        {
            // Same size and per-lane adjacency correction as CorrectFromDefinition, but
            // possibleFunctions and lanesSettings are left as they are.
            if (definitionMask == null)
                return false;
            bool changed = false;
            // Correction de la taille si nécéssaire
            if (global.imgHeight != definitionMask.global.imgHeight)
            {
                global.imgHeight = definitionMask.global.imgHeight;
                changed = true;
            }
            if (global.imgWidth != definitionMask.global.imgWidth)
            {
                global.imgWidth = definitionMask.global.imgWidth;
                changed = true;
            }

            // Correction des paramètres d'adjacence si nécéssaire
            if (global.autoAdj && lanes != null && lanes.Lanes != null && definitionMask != null && definitionMask.lanes != null)
            {
                foreach (CT_Lanes.CT_Lane l in lanes.Lanes)
                {
                    CT_Lanes.CT_Lane l2 = definitionMask.lanes.GetLaneById(l.laneId);
                    if (l2 != null && (l.laneIdLeft != l2.laneIdLeft || l.laneIdRigth != l2.laneIdRigth))
                    {
                        l.laneIdLeft = l2.laneIdLeft;
                        l.laneIdRigth = l2.laneIdRigth;
                        changed = true;
                    }
                }
            }
            return changed;
        }

        public bool ToAnaFolder(string folderName, int cameraIndex)
        {
            try
            {
                bool ret = true;
                // The file name is one-based: cameraIndex 0 writes B1_Mask.msq.par.xml inside
                // folderName, joined with a backslash.
                string fileName = folderName + "\\B" + (cameraIndex + 1).ToString() + "_Mask.msq.par.xml";
                if (!ToFile(fileName))
                    ret = false;
                return ret;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears geometry and lanes but keeps global, regions and possibleFunctions. Geometry is
        /// sized to the image only when both dimensions are non-negative, otherwise it uses the
        /// default constructor.
        /// </summary>
        public void Reset()
        {
            if (global != null && global.imgWidth > -1 && global.imgHeight > -1)
                geometry = new CT_Geometry(global.imgWidth, global.imgHeight);
            else
                geometry = new CT_Geometry();
            lanes = new CT_Lanes();
        }

        override public string ToString()
        {
            return lanes.ToString();
        }

        public partial class Error
        {
            /// <summary>
            /// Id stays -1 and IsBlocking false unless a longer constructor sets them.
            /// </summary>
            public Error(EError errorCode, ECategory category)
            {
                this.ErrorCode = errorCode;
                this.Category = category;
            }

            public Error(EError errorCode, ECategory category, int id)
            {
                this.ErrorCode = errorCode;
                this.Category = category;
                this.Id = id;
            }

            public Error(EError errorCode, ECategory category, int id, bool isBlocking)
            {
                this.ErrorCode = errorCode;
                this.Category = category;
                this.Id = id;
                this.IsBlocking = isBlocking;
            }

            /// <summary>
            /// Operands are cast to object so the null tests use reference comparison instead of
            /// calling this operator again. Two nulls are equal, and one null is unequal. Otherwise
            /// two errors are equal when their ToString results match.
            /// </summary>
            public static bool operator ==(Error a, Error b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.ToString() == b.ToString();
            }

            public static bool operator !=(Error a, Error b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return a.ToString() != b.ToString();
            }

            /// <summary>
            /// A null argument throws inside the try and a non-Error argument fails the cast; both
            /// are caught and give false, as does DBNull.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == Type.GetType("System.DBNull"))
                        return false;
                    return this.ToString() == ((Error)obj).ToString();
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

            public Error.EError ErrorCode = EError.Unknown;
            public Error.ECategory Category;
            public int Id = -1;
            public bool IsBlocking;
        }
    }
}
