/*
 * Holds two options for a demo analyzer, whether incidents are simulated and a period in seconds,
 * and copies them to and from attributes of an AnalyzerDemo XML element through the xml helper.
 * The node constructor reads what ToXmlNode writes, and both use the same attribute-name
 * constants.
 */
using System;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Net;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// SettingsAnalyzerDemo
    /// </summary>
    public class SettingsAnalyzerDemo
    {        
        /// <summary>
        /// XML node name
        /// </summary>
        public const string CFG_NODE_ANALYZERDEMO = "AnalyzerDemo";
        private const string CFG_ATTR_SIMULATEINCIDENTS = "SimulateIncidents";
        private const string CFG_ATTR_PERIODSEC = "PeriodSec";

        
        /// <summary>
        /// Settings
        /// </summary>
        public bool simulateIncidents = false;
        public int simulatePeriodSec = 60;


        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsAnalyzerDemo()
        {
            
        }

        /// <summary>
        /// Each attribute is read in its own try. If one is absent or fails to parse, that field
        /// keeps its default (false or 60) and the other still loads.
        /// </summary>
        public SettingsAnalyzerDemo(XmlNode node)
        {
            //SimulateIncidents
            try
            {
                simulateIncidents = Boolean.Parse(xml.XML_ATTR_Get(node,CFG_ATTR_SIMULATEINCIDENTS));
            }
            catch { }

            //PeriodSec
            try
            {
                simulatePeriodSec = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PERIODSEC));
            }
            catch { }
        }

        /// <summary>
        /// Convert node to XML
        /// </summary>
        /// <returns></returns>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            //Node
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ANALYZERDEMO);

            //SimulateIncidents
            try
            {
                // Each attribute is appended inside its own try, so a failure drops only that
                // attribute from the element; the element itself is created outside any try.
                XmlAttribute attrSimulateIncidents = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SIMULATEINCIDENTS, simulateIncidents);
                xml.XML_NODE_AppendAttribute(node, attrSimulateIncidents);
            }
            catch { }

            //PeriodSec
            try
            {
                XmlAttribute attrPeriodSec = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PERIODSEC, simulatePeriodSec);
                xml.XML_NODE_AppendAttribute(node, attrPeriodSec);
            }
            catch { }
             return node;
        }
    }
}
