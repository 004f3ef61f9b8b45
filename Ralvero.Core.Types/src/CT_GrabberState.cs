/*
 * Carries a grabber's status record and moves it to and from a GRABBER_STATE XML element. The
 * record holds end-of-file and shutdown flags, the current file, the alarm type and times, a lane
 * id and two positions. The string constructor parses the text, finds that element and hands it to
 * LoadFromNode. LoadFromNode reads each attribute in its own try block, so a bad or absent
 * attribute leaves only that field at its default. ToXmlDoc writes the same nine attribute names
 * back, and ToXmlString returns that document as text.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
    public class CT_GrabberState
    {
        public bool _eof =false;
        public bool _shutdown = false;
        public string _file ="";
        public string _alarmType="";
        public string _alarmTime="";
        public string _startSeqTime="";
        /// <summary>
        /// The integer fields start at -1. A field stays at -1 unless its attribute holds text that
        /// Int32.Parse accepts; a null, empty or non-numeric value throws inside LoadFromNode, and
        /// that exception is swallowed.
        /// </summary>
        public int _idLane = -1;
        public int _posLi = -1;
        public int _posCo = -1;

        public CT_GrabberState()
        {
        }

        /// <summary>
        /// Copies all nine fields one by one. A null toCopy throws NullReferenceException.
        /// </summary>
        public CT_GrabberState(CT_GrabberState toCopy)
        { 
            _eof = toCopy._eof;
            _shutdown = toCopy._shutdown;
            _file = toCopy._file;
            _idLane = toCopy._idLane;
            _alarmType = toCopy._alarmType;
            _alarmTime = toCopy._alarmTime;
            _startSeqTime = toCopy._startSeqTime;
            _posLi = toCopy._posLi;
            _posCo = toCopy._posCo;
        }
        /// <summary>
        /// Any failure while parsing or searching is caught, including null or malformed text. That
        /// leaves nodeGrabber null, so LoadFromNode changes nothing and every field keeps its
        /// default.
        /// </summary>
        public CT_GrabberState(string xmlString)
        { 
            XmlNode nodeGrabber=null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlString);

                nodeGrabber = xml.XML_NODE_FindFromRoot(xmlDoc, "GRABBER_STATE");
            }
            catch
            {}
            LoadFromNode(nodeGrabber);
        }

        private void LoadFromNode(XmlNode node)
        {
            if (node != null)
            {

                try
                {
                    // Only the exact text "1" sets the flag; "true", "0" or any other value reads
                    // as false, and a failing read leaves the field false.
                    _eof = (xml.XML_ATTR_Get(node, "eof") == "1");
                }
                catch
                {}
                try
                {
                    _shutdown = (xml.XML_ATTR_Get(node, "shutdown") == "1");
                }
                catch
                {}
                try
                {
                    _file = xml.XML_ATTR_Get(node, "file");
                }
                catch
                {}
                try
                {
                    _alarmType = xml.XML_ATTR_Get(node, "alarmType");
                }
                catch
                {}
                try
                {
                    _idLane = Int32.Parse(xml.XML_ATTR_Get(node, "idLane"));
                }
                catch
                {}
                try
                {
                    _alarmTime = xml.XML_ATTR_Get(node, "alarmTime");
                }
                catch
                {}
                try
                {
                    _startSeqTime = xml.XML_ATTR_Get(node, "startSeqTime");
                }
                catch
                {}
                try
                {
                    _posLi = Int32.Parse(xml.XML_ATTR_Get(node, "posLi"));
                }
                catch
                {}
                try
                {
                    _posCo = Int32.Parse(xml.XML_ATTR_Get(node, "posCo"));
                }
                catch
                {}
            }
        }

        /// <summary>
        /// Builds a fresh document whose root is GRABBER_STATE, the element name the string
        /// constructor searches for. It adds one attribute per field, passing the booleans and
        /// integers to XML_ATTR_Create as bool and int values.
        /// </summary>
        public XmlDocument ToXmlDoc()
        { 
            XmlDocument   doc = new XmlDocument();
            doc.LoadXml("<GRABBER_STATE></GRABBER_STATE>");

            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "eof", _eof));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "shutdown", _shutdown));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "file", _file));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "alarmType", _alarmType));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "idLane", _idLane));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "alarmTime", _alarmTime));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "startSeqTime", _startSeqTime));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "posLi", _posLi));
            xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, "posCo", _posCo));
            return doc;
        }


        /// <summary>
        /// Returns the built document's InnerXml as a single string.
        /// </summary>
        public string ToXmlString()
        {
            XmlDocument   doc = ToXmlDoc();
            return doc.InnerXml;
        }
    }
}
