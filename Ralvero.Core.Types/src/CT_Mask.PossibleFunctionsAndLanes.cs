/*
 * Describes what a camera's mask can support and manages the lanes actually configured on it.
 * CT_PossibleFunctions is read from XML into a list of CT_PossibleLane entries, each holding
 * CT_PossibleIncident and CT_PossibleMeasurement items. After reading the lanes, the constructor
 * works out its four feature flags from that lane list, so most XML flag values do not survive.
 * The same objects can be queried, extended without duplicates, compared with IsSimilarTo,
 * combined with Merge and written back out. CT_Lanes turns a "Lanes" XML element into CT_Lane
 * objects. It needs a CT_PossibleFunctions instance to type them and, if allowed, to add the
 * system lane, and it sums up the lanes' inhibition states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Mask;

namespace Ralvero.Core.Types
{
    /// <summary>
    /// type mask.
    /// </summary>
    public partial class CT_Mask
    {
        /// <summary>
        /// type possible function mask.
        /// </summary>
        public partial class CT_PossibleFunctions
        {
            /// <summary>
            /// le type de voie existe dans la liste
            /// </summary>
            private Boolean ExistsPossibleLaneType(List<CT_Mask.CT_PossibleFunctions.CT_PossibleLane> possibleLaneList, LaneType lanetype)
            {
                // Linear scan of the list passed in, stopping at the first lane whose type
                // matches; an empty list gives false. It does the same as ContainsPossibleLaneType
                // but on any list, and the constructor uses it on the list it is still building.
                foreach (CT_Mask.CT_PossibleFunctions.CT_PossibleLane posLane in possibleLaneList)
                {
                    if (posLane.laneType == lanetype)
                        return true;
                }
                return false;
            }

          /// <summary>
          /// Retourne vrai s'il existe au moins une voie autre que système, boucle ou file d'attente, ou une voie système dont les incidents possibles contiennent le STOP manuel ou le STOP automatique
          /// </summary>
          private Boolean ExistsPossibleLaneType_NotSYSTEM_NotLOOP_NotQUEUE(List<CT_Mask.CT_PossibleFunctions.CT_PossibleLane> possibleLaneList)
          {
            // Scans in order and stops at the first hit. Example: [LOOP, SYSTEM with STOP_F among
            // its incidents] returns true on the second lane, while [LOOP, QUEUE] or an empty list
            // returns false. A SYSTEM lane counts only through its incident list, never through
            // its type.
            foreach (CT_Mask.CT_PossibleFunctions.CT_PossibleLane posLane in possibleLaneList)
            {
              if (posLane.laneType != LaneType.SYSTEM() && posLane.laneType != LaneType.QUEUE() && posLane.laneType != LaneType.LOOP())
                return true;
              else if (posLane.laneType == LaneType.SYSTEM())
              {
                if (posLane.ContainsPossibleIncType(Aid.IncType.STOP_VISIO()))
                  return true;
                if (posLane.ContainsPossibleIncType(Aid.IncType.STOP_F()))
                  return true;
              }
            }
            return false;
          }

            /// <summary>
            /// constructeur à partir d'une description xml.
            /// </summary>
            /// <param name="nodePossibleFunctions">Description XML</param>
          /// <param name="isXCamNg">vrai s'il s'agit d'un XCam NG, faux sinon</param>
            public CT_PossibleFunctions(XmlNode nodePossibleFunctions, Boolean isXCamNg)
            {
                // The list is created before the null check, so even a constructor call with no
                // XML gives an object whose possibleLane can be iterated safely.
                this.possibleLane = new List<CT_PossibleLane>();
                if (nodePossibleFunctions == null) return;

                try
                {
                    // A missing attribute leaves useAdjacendies at its current value, and text
                    // that is not a boolean sends the flow to the catch, which sets it to false.
                    String str_useAdj = xml.XML_ATTR_Get(nodePossibleFunctions, CFG_ATTR_USEADJACENCIES);

                    if (str_useAdj != null)
                    {
                        this.useAdjacendies = Boolean.Parse(str_useAdj);
                    }
                }
                catch
                {
                    this.useAdjacendies = false;
                }

                try
                {
                    // Boolean.Parse accepts only "true" or "false" in any letter case, with
                    // surrounding white space, and throws on null or any other text. So a missing
                    // or malformed attribute ends in the catch and gives false; the next two flags
                    // are read the same way.
                    this.cameraMoving = Boolean.Parse(xml.XML_ATTR_Get(nodePossibleFunctions,CFG_ATTR_CAMERAMOVING));
                }
                catch
                {
                    this.cameraMoving = false;
                }
                try
                {
                    this.standardTraficData = Boolean.Parse(xml.XML_ATTR_Get(nodePossibleFunctions, CFG_ATTR_STANDARDTRAFICDATA));
                }
                catch
                {
                    this.standardTraficData = false;
                }
                try
                {
                    this.advancedTraficData = Boolean.Parse(xml.XML_ATTR_Get(nodePossibleFunctions, CFG_ATTR_ADVANCEDTRAFICDATA));
                }
                catch
                {
                    this.advancedTraficData = false;
                }
                // The four flags just read are kept only if this returns null. Once children are
                // present, both branches below overwrite all four flags with values derived from
                // the lanes.
                XmlNodeList listNode = xml.XML_NODE_GetChilds(nodePossibleFunctions);
                if (listNode == null) return;
                for (Int32 i = 0; i < listNode.Count; i++)
                {
                    // Every child element is parsed as a lane whatever its element name, and lanes
                    // whose type converts to 16 are dropped before they reach the list.
                    CT_PossibleLane lane = new CT_PossibleLane(listNode[i]);
                    // lane type = virtual ignored
                    if (lane.laneType.ToInt() != 16)
                    {
                      this.possibleLane.Add(lane);
                    }
                }

                // For this camera kind every flag is forced to false and any flag read from the
                // XML is discarded. The method then makes sure one LOOP lane and one QUEUE lane
                // exist, adding an empty one for each type that is missing.
                if (isXCamNg)
                {
                    // configuration automatique pour un xcam NG
                    this.useAdjacendies = false;
                    this.cameraMoving   = false;
                    this.standardTraficData = false;
                    this.advancedTraficData = false;

                    // force les voie 'Q' et 'M'
                    CT_PossibleLane newPossibleLane_Q = new CT_PossibleLane();
                    if (!this.ExistsPossibleLaneType(this.possibleLane, LaneType.LOOP()))
                    {
                        newPossibleLane_Q.laneType = LaneType.LOOP();
                        this.possibleLane.Add(newPossibleLane_Q);
                    }
                    CT_PossibleLane newPossibleLane_M = new CT_PossibleLane();
                    if (!this.ExistsPossibleLaneType(this.possibleLane, LaneType.QUEUE()))
                    {
                        newPossibleLane_M.laneType = LaneType.QUEUE();
                        this.possibleLane.Add(newPossibleLane_M);
                    }
                }
                else
                {
                    //configuration automatique
                    this.useAdjacendies = true;
                    // defaultFalse stays true only while every lane seen is QUEUE or LOOP; an
                    // empty lane list also leaves it true.
                    Boolean defaultFalse = true;
                    for (Int32 i = 0; i < this.possibleLane.Count; i++)
                    {
                        if (this.possibleLane[i].laneType != LaneType.QUEUE() && this.possibleLane[i].laneType != LaneType.LOOP())
                            defaultFalse = false;
                    }
                    // Examples: [SYSTEM] gives false through the first test; [QUEUE, LOOP] or no
                    // lanes gives false through defaultFalse; [SYSTEM, QUEUE] gives true, because
                    // SYSTEM counts as a lane other than QUEUE or LOOP and clears defaultFalse.
                    if (this.possibleLane.Count == 1 && this.possibleLane[0].laneType == LaneType.SYSTEM())
                        this.cameraMoving = false; //automatique
                    else if (defaultFalse)
                        this.cameraMoving = false; //queue only
                    else this.cameraMoving = true;

                    // The "#C1" test runs first, so a mask offering both "#C1" and "Count"
                    // measurements ends up with only advancedTraficData set. The two traffic flags
                    // are never true together after this constructor.
                    if (this.ContainsPossibleMesType("#C1"))
                    {
                        this.standardTraficData = false;
                        this.advancedTraficData = true;
                    }
                    else if (this.ContainsPossibleMesType("Count"))
                    {
                        this.standardTraficData = true;
                        this.advancedTraficData = false;
                    }
                    else
                    {
                        this.standardTraficData = false;
                        this.advancedTraficData = false;
                    }
                }
            }

            /// <summary>
            /// retourne une description XML.
            /// </summary>
            /// <param name="xmlDoc">Document XML proprietaire</param>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The attribute names are the same constants the constructor reads. Reading this
                // node back only restores these flag values when the constructor finds no
                // children, because otherwise they are derived again from the lanes.
                XmlNode node = xml.XML_NODE_Create(xmlDoc, "PossibleFunctions");
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USEADJACENCIES, this.useAdjacendies));
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAMOVING, this.cameraMoving));
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STANDARDTRAFICDATA, this.standardTraficData));
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADVANCEDTRAFICDATA, this.advancedTraficData));
                // Lanes are written in list order, including any added later through the Add
                // methods or Merge.
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    xml.XML_NODE_AppendChildNode(node, this.possibleLane[i].ToXmlNode(xmlDoc));
                }
                return node;
            }

            /// <summary>
            /// Checks every lane's incident list and returns true at the first lane that offers the
            /// incident type, whatever that lane's type.
            /// </summary>
            public Boolean ContainsPossibleIncType(Aid.IncType incType)
            {
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].ContainsPossibleIncType(incType)) 
                        return true;
                }
                return false;
            }

            /// <summary>
            /// determination du type de trafic possible en fonction des options trafic de la camera
            /// </summary>
            public Boolean ContainsPossibleTraficIncType()
            {
                // Returns at the first incident, on any lane, whose type reports itself as a
                // traffic incident. This means the flags standardTraficData and advancedTraficData
                // play no part here.
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    foreach (CT_PossibleLane.CT_PossibleIncident incident in this.possibleLane[i].possibleIncident)
                    {
                        if (incident.incType.IsIncidentTRAFFIC()) 
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// determination du type de trafic possible en fonction des options trafic de la camera
            /// </summary>
            public Boolean ExistsPossibleTraficMesType()
            {
                // The loop returns on the first measurement it meets, so the result is true when
                // any lane has at least one measurement of any kind. It is false when there are no
                // lanes or all measurement lists are empty.
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    foreach (CT_PossibleLane.CT_PossibleMeasurement measurement in this.possibleLane[i].possibleMeasurement)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Compares lane types with the type's own == operator and stops at the first match.
            /// </summary>
            public Boolean ContainsPossibleLaneType(LaneType laneType)
            {
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].laneType == laneType) 
                        return true;
                }
                return false;
            }

            public Boolean ContainsPossibleNotSystemLaneType()
            {
                // True as soon as one lane is not SYSTEM; an empty list or a list holding only
                // SYSTEM lanes gives false.
                LaneType systemLaneType = LaneType.SYSTEM();
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].laneType != systemLaneType) 
                        return true;
                }
                return false;
            }
           
            /// <summary>
            /// determine si une configuration contient une voie du type specifie
            /// et si celle-ci, contient un indicent du type sepcifie
            /// </summary>
            /// <param name="laneType">Type de voie</param>
            /// <param name="incType">Type d'incident</param>
            /// <returns>true si la config contient le type de voie et de l'incident sinon false.</returns>
            public Boolean ContainsPossibleLaneTypeAndIncType(LaneType laneType, Aid.IncType incType)
            {
                // Every lane of the given type is checked, so if the list holds two lanes of that
                // type, an incident on the second one still counts.
                for (int i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].laneType == laneType)
                    {
                        for (int j = 0; j < this.possibleLane[i].possibleIncident.Count; j++)
                        {
                            if (this.possibleLane[i].possibleIncident[j].incType == incType)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// determine si une configuration contient une voie du type specifie
            /// et si celle-ci, contient une mesure du type sepcifie
            /// </summary>
            /// <param name="laneType">Type de voie</param>
            /// <param name="mesType">Type de mesure</param>
            /// <returns>true si la config contient le type de voie et de la mesure sinon false.</returns>
            public Boolean ContainsPossibleLaneTypeAndMesType(LaneType laneType, String mesType)
            {
                // Same search as the incident version, using string equality on the measurement
                // type, which is case-sensitive.
                for (int i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].laneType == laneType)
                    {
                        for (int j = 0; j < this.possibleLane[i].possibleMeasurement.Count; j++)
                        {
                            if (this.possibleLane[i].possibleMeasurement[j].mesType == mesType)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Unlike the other queries, this one tolerates a lane whose measurement list is null.
            /// The constructor relies on it for its "#C1" and "Count" tests.
            /// </summary>
            public Boolean ContainsPossibleMesType(String mesType)
            {
                for (Int32 i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].possibleMeasurement != null)
                    {
                        for (Int32 j = 0; j < this.possibleLane[i].possibleMeasurement.Count; j++)
                        {
                            if (this.possibleLane[i].possibleMeasurement[j].mesType == mesType)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Add Possible Lane
            /// </summary>
            public void AddPossibleLane(LaneType laneType)
            {
                // Adds an empty lane (no incidents, no measurements) only when no lane of this
                // type exists yet, so repeated calls do not create duplicates.
                if (this.ContainsPossibleLaneType(laneType) == false)
                {
                    CT_PossibleLane possibleLane = new CT_PossibleLane();
                    possibleLane.laneType = laneType;
                    this.possibleLane.Add(possibleLane);
                }
            }

            /// <summary>
            /// Add Possible Incident
            /// </summary>
            public void AddPossibleIncident(LaneType laneType, Aid.IncType incType)
            {
                // Makes sure a lane of this type exists before the loop below, so the incident
                // always has somewhere to go.
                if (this.ContainsPossibleLaneType(laneType) == false)
                {
                    CT_PossibleLane possibleLane = new CT_PossibleLane();
                    possibleLane.laneType = laneType;
                    this.possibleLane.Add(possibleLane);
                }

                // The incident is added to every lane of the given type, not just the first.
                // AddPossibleInc skips types already present on that lane.
                for (int i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].laneType==laneType)
                    {
                        this.possibleLane[i].AddPossibleInc(incType);
                    }
                }
            }

            /// <summary>
            /// Add Possible Measurement
            /// </summary>
            public void AddPossibleMeasurement(LaneType laneType, String mesType)
            {
                // Same pattern as AddPossibleIncident: create the lane type if missing, then add
                // the measurement to every lane of that type. AddPossibleMes prevents duplicates.
                if (this.ContainsPossibleLaneType(laneType) == false)
                {
                    CT_PossibleLane possibleLane = new CT_PossibleLane();
                    possibleLane.laneType = laneType;
                    this.possibleLane.Add(possibleLane);
                }

                for (int i = 0; i < this.possibleLane.Count; i++)
                {
                    if (this.possibleLane[i].laneType==laneType)
                    {
                        this.possibleLane[i].AddPossibleMes(mesType);
                    }
                }
            }

            /// <summary>
            /// Test su les possible fonction semble semblable
            /// </summary>
            public String IsSimilarTo(CT_PossibleFunctions possibleFunctions)
            {
                // Returns null when the two masks are similar, otherwise a short text naming the
                // first difference found. The four flags are not compared; only the lanes are.
                if (possibleFunctions == null)
                {
                    return "possibleFunction=null";
                }

                // A different lane count is reported at once. Equal counts also ensure that the
                // inner loops below run at least once whenever the outer loop does.
                if (this.possibleLane.Count != possibleFunctions.possibleLane.Count)
                {
                    return "possibleFunction.possibleLane.Count(" + this.possibleLane.Count + ")!=" + possibleFunctions.possibleLane.Count;
                }
                
                // Each lane here must match some lane in the other mask, in any position. The same
                // check is then done in the other direction.
                foreach (CT_PossibleLane mainlane in this.possibleLane)
                {
                    String ret = null;
                    // ret keeps the message from the last lane it compared. If nothing matches,
                    // the reported difference is the one against the other mask's final lane, not
                    // the closest one.
                    foreach (CT_PossibleLane lane in possibleFunctions.possibleLane)
                    {
                        ret = lane.IsSimilarTo(mainlane);
                        if (ret == null)
                            break;
                    }

                    if (ret != null)
                    {
                        return "possibleFunction.possibleLane." + ret;
                    }
                }

                // The reverse pass catches cases where lanes are matched in only one direction.
                // For example, this [A, A] against [A, B] passes the first pass, but B finds no
                // match here.
                foreach (CT_PossibleLane lane in possibleFunctions.possibleLane)
                {
                    String ret = null;
                    foreach (CT_PossibleLane mainlane in this.possibleLane)
                    {
                        ret = mainlane.IsSimilarTo(lane);
                        if (ret == null) 
                            break;
                    }

                    if (ret != null)
                    {
                        return "possibleFunction.possibleLane." + ret;
                    }
                }

                return null;               
            }

            /// <summary>
            /// Adds the other mask's capabilities to this one and returns true if anything changed.
            /// The argument must not be null, because its fields are read with no check.
            /// </summary>
            public Boolean Merge(CT_PossibleFunctions possibleFunctions)
            {
                Boolean retour = false;

                // Each flag becomes the OR of both values, so a flag can change from false to true
                // but never back. For example, false merged with true gives true and sets retour.
                if (this.advancedTraficData != possibleFunctions.advancedTraficData)
                {
                    this.advancedTraficData = this.advancedTraficData || possibleFunctions.advancedTraficData;
                    retour = true;
                }
                if (this.standardTraficData != possibleFunctions.standardTraficData)
                {
                    this.standardTraficData = this.standardTraficData || possibleFunctions.standardTraficData;
                    retour = true;
                }
                if (this.useAdjacendies != possibleFunctions.useAdjacendies)
                {
                    this.useAdjacendies = this.useAdjacendies || possibleFunctions.useAdjacendies;
                    retour = true;
                }

                if (this.cameraMoving != possibleFunctions.cameraMoving)
                {
                    this.cameraMoving = this.cameraMoving || possibleFunctions.cameraMoving;
                    retour = true;
                }


                // A lane type this mask lacks is taken over whole. For a type it already has, only
                // the incident types and measurement types it does not have yet are added.
                foreach (CT_PossibleFunctions.CT_PossibleLane possibleLaneNew in possibleFunctions.possibleLane)
                {
                    if (this.ContainsPossibleLaneType(possibleLaneNew.laneType) == false)
                    {
                        // The other mask's lane object itself is added, not a copy, so both masks
                        // share that lane instance and its incident and measurement lists from
                        // then on.
                        this.possibleLane.Add(possibleLaneNew);
                        retour = true;
                        continue;
                    }

                    // Only the first lane of the matching type receives the new incidents and
                    // measurements; the break below stops the search there.
                    foreach (CT_PossibleFunctions.CT_PossibleLane possibleLaneOld in this.possibleLane)
                    {
                        if (possibleLaneOld.laneType == possibleLaneNew.laneType)
                        {
                            foreach (CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident incidentNew in possibleLaneNew.possibleIncident)
                            {
                                if (possibleLaneOld.ContainsPossibleIncType(incidentNew.incType) == false)
                                {
                                    possibleLaneOld.possibleIncident.Add(incidentNew);
                                    retour = true;
                                }
                            }
                            foreach (CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement measurementNew in possibleLaneNew.possibleMeasurement)
                            {
                                if (possibleLaneOld.ContainsPossibleMesType(measurementNew.mesType) == false)
                                {
                                    possibleLaneOld.possibleMeasurement.Add(measurementNew);
                                    retour = true;
                                }
                            }
                            break;
                        }
                    }
                }

                return retour;
            }

            /// <summary>
            /// type possible lane function mask.
            /// </summary>
            public class CT_PossibleLane
            {
                /// <summary>
                /// laneType is the lane category. possibleIncident and possibleMeasurement list
                /// what that lane may offer, and both are created by each constructor.
                /// </summary>
                public LaneType laneType;
                public List<CT_PossibleIncident> possibleIncident;
                public List<CT_PossibleMeasurement> possibleMeasurement;

                /// <summary>
                /// constructeur.
                /// </summary>
                public CT_PossibleLane()
                {
                    // A lane made this way is a general LANE type with empty lists; the Add
                    // methods set the real type right after.
                    laneType = LaneType.LANE();
                    possibleIncident = new List<CT_PossibleIncident>();
                    possibleMeasurement = new List<CT_PossibleMeasurement>();
                }

                /// <summary>
                /// constructeur a partir d'une description xml.
                /// </summary>
                /// <param name="nodePossibleLane">Description XML</param>
                public CT_PossibleLane(XmlNode nodePossibleLane)
                {
                    // LANE is the fallback when the "LaneType" attribute is missing or cannot be
                    // converted, because the catch leaves this value in place.
                    laneType = LaneType.LANE();
                    try
                    {
                        String str_reg = xml.XML_ATTR_Get(nodePossibleLane, "LaneType");
                        laneType = new LaneType(str_reg);
                        }
                    catch
                    {
                    }

                    possibleIncident = new List<CT_PossibleIncident>();
                    XmlNode nodePossibleIncidents = xml.XML_NODE_GetChildNode(nodePossibleLane, "PossibleIncidents");
                    if (nodePossibleIncidents != null)
                    {
                        XmlNodeList listPossibleInc = xml.XML_NODE_GetChilds(nodePossibleIncidents);
                        // The null test is inside the loop condition, so a missing child list
                        // simply skips the loop. An incident whose constructor throws is left out
                        // and the rest are still read.
                        for (Int32 i = 0; listPossibleInc != null && i < listPossibleInc.Count; i++)
                        {
                            try
                            {
                                possibleIncident.Add(new CT_PossibleIncident(listPossibleInc[i]));
                            }
                            catch
                            {
                            }
                        }
                    }

                    possibleMeasurement = new List<CT_PossibleMeasurement>();
                    XmlNode nodePossibleMeasurements = xml.XML_NODE_GetChildNode(nodePossibleLane, "PossibleMeasurements");
                    if (nodePossibleMeasurements != null)
                    {
                        XmlNodeList listPossibleMes = xml.XML_NODE_GetChilds(nodePossibleMeasurements);
                        // Returning here is safe because measurements are the last thing read; the
                        // list has already been created and stays empty.
                        if (listPossibleMes == null) return;
                        for (Int32 i = 0; i < listPossibleMes.Count; i++)
                        {
                            try
                            {
                                possibleMeasurement.Add(new CT_PossibleMeasurement(listPossibleMes[i]));
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                /// <summary>
                ///  retourne une description XML.
                /// </summary>
                /// <param name="xmlDoc">Document XML proprietaire</param>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // Element and attribute names match what the XML constructor reads, so a lane
                    // written here can be read back.
                    XmlNode nodePossibleLane = xml.XML_NODE_Create(xmlDoc, "PossibleLane");
                    XmlAttribute attrPossibleLane = xml.XML_ATTR_Create(xmlDoc, "LaneType", this.laneType);
                    xml.XML_NODE_AppendAttribute(nodePossibleLane, attrPossibleLane);

                    // The incidents section comes before the measurements, and each is written
                    // only when its condition allows, so empty lanes produce a bare PossibleLane
                    // element.
                    if ((this.possibleMeasurement != null) && (this.possibleIncident.Count > 0))
                    {
                        XmlNode nodeIncidents = xml.XML_NODE_Create(xmlDoc, "PossibleIncidents");
                        for (Int32 i = 0; i < this.possibleIncident.Count; i++)
                        {
                            xml.XML_NODE_AppendChildNode(nodeIncidents, this.possibleIncident[i].ToXmlNode(xmlDoc));
                        }
                        xml.XML_NODE_AppendChildNode(nodePossibleLane, nodeIncidents);
                    }

                    if ((this.possibleMeasurement != null) && (this.possibleMeasurement.Count > 0))
                    {
                        XmlNode nodeMeasurements = xml.XML_NODE_Create(xmlDoc, "PossibleMeasurements");
                        for (Int32 i = 0; i < this.possibleMeasurement.Count; i++)
                        {
                            xml.XML_NODE_AppendChildNode(nodeMeasurements, this.possibleMeasurement[i].ToXmlNode(xmlDoc));
                        }
                        xml.XML_NODE_AppendChildNode(nodePossibleLane, nodeMeasurements);
                    }

                    return nodePossibleLane;
                }

                /// <summary>
                /// Compares incident types with the type's == operator; an empty list gives false.
                /// </summary>
                public Boolean ContainsPossibleIncType(Aid.IncType incType)
                {
                    for (Int32 i = 0; i < this.possibleIncident.Count; i++)
                    {
                        if (this.possibleIncident[i].incType == incType) 
                            return true;
                    }
                    return false;
                }

                /// <summary>
                /// Add Possible Incident
                /// </summary>
                public void AddPossibleInc(Aid.IncType incType)
                {
                    // Incident types are kept unique per lane; adding an existing type does
                    // nothing.
                    if (this.ContainsPossibleIncType(incType) == false)
                    {
                        CT_PossibleIncident possibleInc = new CT_PossibleIncident();
                        possibleInc.incType = incType;
                        this.possibleIncident.Add(possibleInc);
                    }
                }

                /// <summary>
                /// String equality, so "count" and "Count" are different measurement types.
                /// </summary>
                public Boolean ContainsPossibleMesType(String mesType)
                {
                    for (Int32 i = 0; i < this.possibleMeasurement.Count; i++)
                    {
                        if (this.possibleMeasurement[i].mesType == mesType) 
                            return true;
                    }
                    return false;
                }

                /// <summary>
                /// Add Possible Measurement
                /// </summary>
                public void AddPossibleMes(String mesType)
                {
                    // Measurement types are kept unique per lane in the same way as incidents.
                    if (this.ContainsPossibleMesType(mesType) == false)
                    {
                        CT_PossibleMeasurement possibleMes = new CT_PossibleMeasurement();
                        possibleMes.mesType = mesType;
                        this.possibleMeasurement.Add(possibleMes);
                    }
                }

                /// <summary>
                /// Test su les possible lane fonction semble semblable
                /// </summary>
                public String IsSimilarTo(CT_PossibleLane possibleLane)
                {
                    // Returns null when the lanes match. Otherwise it returns a text naming the
                    // first difference in type, incident list or measurement list, checked in that
                    // order.
                    if (possibleLane == null)
                    {
                        return "possibleLane=null";
                    }

                    if (this.laneType != possibleLane.laneType)
                    {
                        return "laneType(" + this.laneType + ")!=" + possibleLane.laneType;
                    }
                    if (this.possibleIncident.Count != possibleLane.possibleIncident.Count)
                    {
                        return "laneType.possibleIncident(" + this.possibleIncident.Count + ")!=" + possibleLane.possibleIncident.Count;
                    }
                    // The comparison goes index by index, so order matters. For example, incidents
                    // [A, B] against [B, A] are reported as different at index 0 even though they
                    // hold the same types.
                    for (Int32 i = 0; i < this.possibleIncident.Count; i++)
                    {
                        if (this.possibleIncident[i].incType != possibleLane.possibleIncident[i].incType)
                        {
                            return "laneType.possibleIncident(" + i + "," + this.possibleIncident[i].incType + ")!=" + possibleLane.possibleIncident[i].incType;
                        }
                    }
                    if (this.possibleMeasurement.Count != possibleLane.possibleMeasurement.Count)
                    {
                        return "laneType.possibleMeasurement(" + this.possibleMeasurement.Count + ")!=" + possibleLane.possibleMeasurement.Count;
                    }
                    for (Int32 i = 0; i < this.possibleMeasurement.Count; i++)
                    {
                        if (this.possibleMeasurement[i].mesType != possibleLane.possibleMeasurement[i].mesType)
                        {
                            return "laneType.possibleMeasurement(" + i + "," + this.possibleMeasurement[i].mesType + ")!=" + possibleLane.possibleMeasurement[i].mesType;
                        }
                    }

                    return null;
                }

                /// <summary>
                /// type possible incident function mask.
                /// </summary>
                public class CT_PossibleIncident
                {
                    /// <summary>
                    /// The incident type this lane may raise.
                    /// </summary>
                    public Aid.IncType incType;

                    /// <summary>
                    /// constructeur (all incident).
                    /// </summary>
                    public CT_PossibleIncident()
                    {
                        // Without an argument, the incident stands for ALL types.
                        this.incType = Aid.IncType.ALL();
                    }

                    /// <summary>
                    /// constructeur.
                    /// </summary>
                    public CT_PossibleIncident(Aid.IncType incType)
                    {
                        this.incType = incType;
                    }

                    /// <summary>
                    /// constructeur à partir d'une description xml.
                    /// </summary>
                    /// <param name="nodePossibleIncident">Description XML</param>
                    public CT_PossibleIncident(XmlNode nodePossibleIncident)
                    {
                        // ALL is also kept when the "IncType" attribute is missing or the type's
                        // constructor throws on its text.
                        this.incType = Aid.IncType.ALL();
                        try
                        {
                            String str_incType = xml.XML_ATTR_Get(nodePossibleIncident, "IncType");
                            this.incType = new Aid.IncType(str_incType);
                        }
                        catch
                        {
                        }
                    }

                    /// <summary>
                    /// retourne une description XML.
                    /// </summary>
                    /// <param name="xmlDoc">Document XML proprietaire</param>
                    public XmlNode ToXmlNode(XmlDocument xmlDoc)
                    {
                        XmlNode nodePossibleIncident = xml.XML_NODE_Create(xmlDoc, "PossibleIncident");
                        XmlAttribute attrPossibleIncident = xml.XML_ATTR_Create(xmlDoc, "IncType", this.incType);
                        xml.XML_NODE_AppendAttribute(nodePossibleIncident, attrPossibleIncident);
                        return nodePossibleIncident;
                    }
                }

                /// <summary>
                /// type possible Measurement function mask.
                /// </summary>
                public class CT_PossibleMeasurement
                {
                    /// <summary>
                    /// The measurement type, compared as a plain case-sensitive string elsewhere in
                    /// this file.
                    /// </summary>
                    public String mesType;

                    /// <summary>
                    /// constructeur (all Measurement).
                    /// </summary>
                    public CT_PossibleMeasurement()
                    {
                        // The parameterless form starts with an empty type string.
                        this.mesType = "";
                    }

                    /// <summary>
                    /// constructeur.
                    /// </summary>
                    public CT_PossibleMeasurement(String mesType)
                    {
                        this.mesType = mesType;
                    }

                    /// <summary>
                    /// constructeur  partir dune description xml.
                    /// </summary>
                    /// <param name="nodePossibleIncident">Description XML</param>
                    public CT_PossibleMeasurement(XmlNode nodePossibleIncident)
                    {
                        // The empty string is only a starting value. Whatever the attribute getter
                        // returns is stored as it is, and the constructor above checks that same
                        // getter's result for null.
                        this.mesType = "";
                        try
                        {
                            this.mesType = xml.XML_ATTR_Get(nodePossibleIncident, "MesType");
                        }
                        catch
                        {
                        }
                    }

                    /// <summary>
                    /// retourne une description XML.
                    /// </summary>
                    /// <param name="xmlDoc">Document XML proprietaire</param>
                    public XmlNode ToXmlNode(XmlDocument xmlDoc)
                    {
                        XmlNode nodePossibleIncident = xml.XML_NODE_Create(xmlDoc, "PossibleMeasurement");
                        XmlAttribute attrPossibleIncident = xml.XML_ATTR_Create(xmlDoc, "MesType", this.mesType);
                        xml.XML_NODE_AppendAttribute(nodePossibleIncident, attrPossibleIncident);
                        return nodePossibleIncident;
                    }
                }
            }
        }

        /// <summary>
        /// type lanes mask.
        /// </summary>
        public partial class CT_Lanes
        {
            /// <summary>
            /// nombe maximal de voie.
            /// </summary>
            public const Int32 MaxLaneCount = 4;

            /// <summary>
            /// Returns the Lane count (including lane 100)
            /// </summary>
            public Int32 Count
            {
                // Counts every lane in the list, including the system lane.
                get { return this._lanes.Count; }
            }

            /// <summary>
            /// Returns the Lane count (excluding lane 100)
            /// </summary>
            public Int32 CountNonSystemLane
            {
              get
              {
                // Counts by laneType, while GetSystemLane and ContainsNoSystemLane test laneId
                // against SystemLaneId. A lane with one of these but not the other is counted
                // differently by the two approaches.
                return this._lanes.Count(l => (l.laneType != Ralvero.Core.Types.Mask.LaneType.SYSTEM()));
              }
            }

            /// <summary>
            /// The setter swaps in the caller's list object directly and runs neither
            /// UpdateIncTypes nor UpdateMesTypes, unlike AddLane.
            /// </summary>
            public List<CT_Lane> Lanes
            {
                set { this._lanes = value; }
                get { return this._lanes; }
            }
            private List<CT_Lane> _lanes;

            /// <summary>
            /// Filled from the child element named "Settings" when the XML constructor finds one.
            /// Otherwise it keeps the default instance, and ToXmlNode appends it after the lanes.
            /// </summary>
            public Mask.Settings lanesSettings;

            /// <summary>
            /// Incident types defined on the lanes
            /// </summary>
            public List<Aid.IncType> incTypes;

            /// <summary>
            /// Sums up the inhibition of all enabled incidents on all lanes. It starts at NA and
            /// moves to Always or Never on the first incident. A mix of the two moves it to
            /// Sometimes, where it stays, since no branch handles Sometimes. Example: inhibited,
            /// then not inhibited gives Always, then Sometimes.
            /// </summary>
            public Aid.CT_Inhibit inhibit
            {
                get
                {
                    Aid.CT_Inhibit retour = Aid.CT_Inhibit.NA;
                    for (Int32 i = 0; i < this.Count; i++)
                    {
                        CT_Lane lane = GetLaneByIndex(i);
                        if (lane != null)
                        {
                            foreach (CT_Lane.CT_Incident incident in lane.Incidents)
                            {
                                //Skip the disabeled incidents
                                if (incident.IsDisabled) 
                                    continue;

                                // Disabled incidents were skipped above, so a lane whose incidents
                                // are all disabled adds nothing. If no incident is counted at all,
                                // the result stays NA.
                                if (incident.IsInhibited)
                                {
                                    if (retour == Aid.CT_Inhibit.NA)
                                    {
                                        retour = Aid.CT_Inhibit.Always;
                                    }
                                    else if (retour == Aid.CT_Inhibit.Never)
                                    {
                                        retour = Aid.CT_Inhibit.Sometimes;
                                    }
                                    else if (retour == Aid.CT_Inhibit.Always)
                                    {
                                        retour = Aid.CT_Inhibit.Always;
                                    }
                                }
                                else
                                {
                                    if (retour == Aid.CT_Inhibit.NA)
                                    {
                                        retour = Aid.CT_Inhibit.Never;
                                    }
                                    else if (retour == Aid.CT_Inhibit.Never)
                                    {
                                        retour = Aid.CT_Inhibit.Never;
                                    }
                                    else if (retour == Aid.CT_Inhibit.Always)
                                    {
                                        retour = Aid.CT_Inhibit.Sometimes;
                                    }
                                }
                            }
                        }
                    }
                    return retour;
                }
                set
                {
                    // Only Always or Never are pushed down to every lane; setting Sometimes or NA
                    // is ignored without error.
                    if ((value == Aid.CT_Inhibit.Always) || (value == Aid.CT_Inhibit.Never))
                    {
                        for (Int32 i = 0; i < this._lanes.Count; i++)
                        {
                            this._lanes[i].inhibit = value;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the inhibition of the first lane typed SYSTEM, or NA when there is none.
            /// </summary>
            public Aid.CT_Inhibit InhibitionSystemLane
            {
                get
                {
                    for (Int32 i = 0; i < this._lanes.Count; i++)
                    {
                        if (this._lanes[i].laneType == LaneType.SYSTEM()) 
                            return this._lanes[i].inhibit;
                    }
                    return Aid.CT_Inhibit.NA;
                }
            }

            public Aid.CT_Inhibit InhibitionExceptSystemLane
            {
                get
                {
                    // With no lanes, or only SYSTEM lanes, all three flags stay true and the
                    // result is NA.
                    if (this._lanes.Count > 0)
                    {
                        Boolean default_Always = true;
                        Boolean default_Never = true;
                        Boolean default_NA = true;
                      
                        // Each lane's value clears the flags it rules out, and a lane whose value
                        // is NA clears none. Examples: [Always, NA] gives Always; [Always, Never]
                        // clears all three and gives Sometimes; [Never, Never] gives Never.
                        for (Int32 i = 0; i < this._lanes.Count; i++)
                        {
                            if (this._lanes[i].laneType != LaneType.SYSTEM())
                            {
                                if (this._lanes[i].inhibit == Aid.CT_Inhibit.Always)
                                {
                                    default_Never = false;
                                    default_NA = false;
                                }
                                if (this._lanes[i].inhibit == Aid.CT_Inhibit.Never)
                                {
                                    default_Always = false;
                                    default_NA = false;
                                }
                                if (this._lanes[i].inhibit == Aid.CT_Inhibit.Sometimes)
                                {
                                    default_Never = false;
                                    default_Always = false;
                                    default_NA = false;
                                }
                            }
                        }
                        // The order of the tests matters: NA wins only if no lane set anything.
                        // After that, Never is checked before Always, and if both were ruled out
                        // the result is Sometimes.
                        if (default_NA)
                            return Aid.CT_Inhibit.NA;
                        if (default_Never)
                            return Aid.CT_Inhibit.Never;
                        if (default_Always)
                            return Aid.CT_Inhibit.Always;
                        else            
                            return Aid.CT_Inhibit.Sometimes;
                    }
                    return Aid.CT_Inhibit.NA;
                }
            }
            public List<String> mesTypes;

            /// <summary>
            /// constructeur.
            /// </summary>
            public CT_Lanes()
            {
                // An empty lane set with default settings. The Update calls still run, so the
                // derived incident and measurement type lists are set right away.
                this._lanes    = new List<CT_Lane>();
                this.lanesSettings  = new Mask.Settings();
                this.UpdateIncTypes();
                this.UpdateMesTypes();
            }

            /// <summary>
            /// constructeur a partir d'une description xml .
            /// </summary>
            /// <param name="nodeLanes">Description XML</param>
            public CT_Lanes(XmlNode nodeLanes, CT_PossibleFunctions possibleFunctions)
            {
                // The list and settings are created before the null checks, so a null node still
                // gives usable empty collections. The early returns below skip the Update calls,
                // though, leaving incTypes and mesTypes at their defaults.
                this._lanes = new List<CT_Lane>();
                this.lanesSettings = new Mask.Settings();

                if (nodeLanes == null)
                    return;

                XmlNodeList subNodes = xml.XML_NODE_GetChilds(nodeLanes);
                if (subNodes == null) return;
                for (Int32 i = 0; i < subNodes.Count; i++)
                {
                    // Children are told apart only by name: "Settings" becomes the lane settings,
                    // and every other element is read as a lane.
                    if (subNodes[i].Name == "Settings")
                    {
                        this.lanesSettings = new Mask.Settings(subNodes[i]);
                    }
                    else
                    {
                        // possibleFunctions must not be null here; it is read with no check. A
                        // lane is told traffic data is on when either traffic flag is set, and its
                        // type is then set again with the possible functions passed in.
                        CT_Lane ct_Lane = new CT_Lane(subNodes[i], true, possibleFunctions.standardTraficData || possibleFunctions.advancedTraficData);
                        ct_Lane.SetLaneType(ct_Lane.laneType, possibleFunctions);
                        this._lanes.Add(ct_Lane);
                    }

                }

                // A system lane is added only when none came from the XML and the possible
                // functions offer the SYSTEM lane type, so a mask that cannot have one never gets
                // it.
                if (!this.ContainsSystemLane())
                {
                    //Check if possible to have system
                    if (possibleFunctions.ContainsPossibleLaneType(LaneType.SYSTEM()))
                    {
                        // The added system lane gets the shared SystemLaneId, which is the id
                        // GetSystemLane and ContainsNoSystemLane look for.
                        CT_Lane lane_100 = new CT_Lane();
                        lane_100.laneId = LaneType.SystemLaneId;
                        lane_100.SetLaneType(LaneType.SYSTEM(), possibleFunctions);
                        this._lanes.Add(lane_100);
                    }
                }
                this.UpdateIncTypes();
                this.UpdateMesTypes();
                this.SortLaneIds();
            }

            /// <summary>
            /// retourne une description XML.
            /// </summary>
            /// <param name="xmlDoc">Document XML proprietaire</param>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Segments are sorted before writing, so this call changes the object's state as
                // well as producing XML.
                this.SortSegments();

                XmlNode nodeLanes = xml.XML_NODE_Create(xmlDoc, "Lanes");
                for (Int32 i = 0; i < this._lanes.Count; i++)
                {
                    xml.XML_NODE_AppendChildNode(nodeLanes, this._lanes[i].ToXmlNode(xmlDoc));
                }
                // Settings come after the lanes. The XML constructor picks them out by element
                // name, so their position does not matter when reading back.
                if (this.lanesSettings != null)
                {
                    xml.XML_NODE_AppendChildNode(nodeLanes, this.lanesSettings.ToXmlNode(xmlDoc));
                }
                return nodeLanes;
            }

            /// <summary>
            /// Ajoute une voie a la liste.
            /// </summary>
            public void AddLane(CT_Lane lane, Geometric geometric)
            {
                // The lane length is computed from its segments with the given geometry and stored
                // through an Int32 cast before the lane is added.
                lane.laneLengthM = (Int32)geometric.MaskLengthM(lane.segments);
                this._lanes.Add(lane);

                this.UpdateIncTypes();
                this.UpdateMesTypes();
            }

            /// <summary>
            /// Ajoute une voie a la liste.
            /// </summary>
            public void AddLane(CT_Lane lane)
            {
                // Adds the lane exactly as given, keeping whatever laneLengthM it already has,
                // then refreshes the derived type lists.
                this._lanes.Add(lane);

                this.UpdateIncTypes();
                this.UpdateMesTypes();
            }

            /// <summary>
            /// Supprime une voie dans la liste.
            /// </summary>
            public void DeleteLane(CT_Lane lane)
            {
                // Unlike AddLane, no Update calls follow the removal, and removing a lane that is
                // not in the list does nothing.
                this._lanes.Remove(lane);
            }

            /// <summary>
            /// Retourne la voie correspondant a l'identidiant.
            /// </summary>
            public CT_Lane GetLaneById(Int32 id)
            {
                // GetLaneIndex maps the id to a list position. A negative index or any exception
                // gives null, so callers get null for an unknown id rather than an exception.
                try
                {
                    Int32 index = GetLaneIndex(id);
                    if (index >= 0)
                        return this.GetLaneByIndex(index);
                    else return null;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Retourne la voie à la position specifiee.
            /// </summary>
            public CT_Lane GetLaneByIndex(Int32 index)
            {
                // An index outside the list throws ArgumentOutOfRangeException, which is caught
                // here so that the result is null instead.
                try
                {
                    return this._lanes[index];
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Finds the system lane by laneId, not by laneType, and returns the first one found,
            /// or null if there is none.
            /// </summary>
            public CT_Lane GetSystemLane()
            {
              for (Int32 i = 0; i < this._lanes.Count; i++)
              {
                if (this._lanes[i].laneId == LaneType.SystemLaneId)
                {
                  return this._lanes[i];
                }
              }
              return null;
            }

            /// <summary>
            /// True as soon as one lane's id is not SystemLaneId; an empty list or a list holding
            /// only the system lane gives false.
            /// </summary>
            public Boolean ContainsNoSystemLane()
            {
                for (Int32 i = 0; i < this._lanes.Count; i++)
                {
                    if (this._lanes[i].laneId != LaneType.SystemLaneId) 
                        return true;
                }
                return false;
            }
        }
    }
}
