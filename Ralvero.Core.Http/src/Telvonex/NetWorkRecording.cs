/*
 * Builds a recording description from an XML document given as a string or a file. Both factories
 * locate the Recording node and hand it to the protected constructor. The constructor fills the
 * public fields one by one and keeps each default when a value is missing or unreadable. ToString
 * gives a one-line summary of the token, times and trigger name.
 */
namespace Ralvero.Core.Http.Telvonex
{
    using System;
    using System.Xml;

    public class NetWorkRecording
    {
        const string CFG_NODE_SourceToken = "SourceToken";
        const string CFG_NODE_StartTime = "StartTime";
        const string CFG_NODE_StopTime = "StopTime";
        const string CFG_NODE_CustomAttributes = "CustomAttributes";
        const string CFG_NODE_TriggerName = "TriggerName";
        const string CFG_ATTR_RecordingToken = "RecordingToken";

        public const string RecordingXmlFileName = "recording.xml";

        /// <summary>
        /// LoadXml is outside any try, so malformed XML throws to the caller; a well-formed
        /// document with no Recording node gives null instead.
        /// </summary>
        public static NetWorkRecording FromXmlString(string xmlString)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlString);
            System.Xml.XmlNode nodeRecording = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmldoc, "Recording");
            if (nodeRecording == null)
                return null;
            return new NetWorkRecording(nodeRecording);
        }

        /// <summary>
        /// Same as FromXmlString, but XmlDocument.Load reads the path, so a missing or unreadable
        /// file throws as well.
        /// </summary>
        public static NetWorkRecording FromXmlFile(string xmlFile)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlFile);
            System.Xml.XmlNode nodeRecording = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmldoc, "Recording");
            if (nodeRecording == null)
                return null;
            return new NetWorkRecording(nodeRecording);
        }

        /// <summary>
        /// These defaults stay in place for any value the XML lacks or that fails to parse.
        /// </summary>
        public RecordingToken RecordToken = null;
        public string SourceToken = "";
        public DateTime StartTime = DateTime.MinValue;
        public DateTime StopTime = DateTime.MinValue;
        public string TriggerName = "";

        /// <summary>
        /// Each field is read in its own try block, so one bad value, such as an unparsable
        /// StopTime, leaves only that field at its default while the others are still filled.
        /// </summary>
        protected NetWorkRecording(XmlNode nodeRecording)
        {
            //Contents
            //<tt:Recording xmlns:tt="http://www.onvif.org/ver10/schema" RecordingToken="cll-2011-10-03/07-28-53.784">
            //    <tt:SourceToken>12345</tt:SourceToken>
            //    <tt:StartTime>2011-10-03T07:28:53Z</tt:StartTime>
            //    <tt:StopTime>2011-10-03T07:48:48Z</tt:StopTime>
            //    <tt:CustomAttributes>
            //        <tt:TriggerName>cll</tt:TriggerName>
            //    </tt:CustomAttributes>
            //</tt:Recording>

            try
            {
                string value = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_RecordingToken);
                if (value != null)
                    RecordToken = new RecordingToken(value);
            }
            catch
            {
            }

            try
            {
                XmlNode childnode = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeRecording, CFG_NODE_SourceToken);
                if (childnode != null)
                    SourceToken = Ralvero.Core.Syst.xml.XML_NODE_GetNodeInnerText(childnode);
            }
            catch
            {
            }

            try
            {
                XmlNode childnode = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeRecording, CFG_NODE_StartTime);
                // DateTime.Parse uses the current culture, and a value ending in Z is converted to
                // local time, so StartTime holds local time rather than UTC.
                if (childnode != null)
                    StartTime = DateTime.Parse(Ralvero.Core.Syst.xml.XML_NODE_GetNodeInnerText(childnode));
            }
            catch
            {
            }

            try
            {
                XmlNode childnode = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeRecording, CFG_NODE_StopTime);
                if (childnode != null)
                    StopTime = DateTime.Parse(Ralvero.Core.Syst.xml.XML_NODE_GetNodeInnerText(childnode));
            }
            catch
            {
            }

            try
            {
                // TriggerName is nested one level deeper, under CustomAttributes, so both nodes
                // must exist for it to be read.
                XmlNode childnode = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeRecording, CFG_NODE_CustomAttributes);
                if (childnode != null)
                {
                    XmlNode childnodechild = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(childnode, CFG_NODE_TriggerName);
                    if (childnodechild != null)
                    {
                        TriggerName = Ralvero.Core.Syst.xml.XML_NODE_GetNodeInnerText(childnodechild);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the time of day is shown for each time, with no date, and SourceToken is left out;
        /// a time that was never read shows the midnight time of DateTime.MinValue.
        /// </summary>
        public override string ToString()
        {
            string text = "";

            if (RecordToken != null)
                text += "Token=" + RecordToken;
            else
                text += "Token=null";

            text += " StartTime=" + StartTime.ToLongTimeString();
            text += " StopTime=" + StopTime.ToLongTimeString();
            text += " TriggerName=" + TriggerName;
            return text;
        }
    }
}
