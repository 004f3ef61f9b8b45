/*
 * Describes what one monitor shows: up to three streams (live, cycle, seq), a play state, top and
 * bottom text, a UTC time, a manual-action flag and incident data. It turns all of this into and
 * out of an XML document rooted at MonitorState. MonitorPlayState wraps the play enum with value
 * equality and a string form, and IncidentState reads and writes its own child element. The string
 * constructor and ToXmlDoc use the same attribute and element names, so a written state can be
 * read back. Reading never throws; each field that fails to parse keeps its default.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types.Base;


namespace Ralvero.Core.Types.Matrix
{
    public class MonitorState
    {
        /// <summary>
        /// Wraps MONITORPLAYSTATE in a class so that it can be null and compared by value.
        /// MONITORPLAYSTATE_COUNT doubles as the unset value, which ToString writes as an empty
        /// string.
        /// </summary>
        public class MonitorPlayState
        {
            public enum MONITORPLAYSTATE
            {
                 PLAY	                      = 0
                ,PAUSE                        = 1
                ,PLAY_INV                     = 2
                ,RESET                        = 3
                ,STEPPOS                      = 4
                ,STEPNEG                      = 5
                ,MONITORPLAYSTATE_COUNT       = 6
            };
            public MONITORPLAYSTATE _playState;

            /// <summary>
            /// Each factory returns a new instance, so two calls give distinct objects that == and
            /// Equals still treat as equal.
            /// </summary>
            public static MonitorPlayState PLAY()		{	return new MonitorPlayState( MONITORPLAYSTATE.PLAY);}		//0  
            public static MonitorPlayState PAUSE()		{	return new MonitorPlayState( MONITORPLAYSTATE.PAUSE);}		//1  
            public static MonitorPlayState PLAY_INV()	{	return new MonitorPlayState( MONITORPLAYSTATE.PLAY_INV);}	//2  
            public static MonitorPlayState STEPPOS()	{	return new MonitorPlayState( MONITORPLAYSTATE.STEPPOS);}	//4  
            public static MonitorPlayState STEPNEG()	{	return new MonitorPlayState( MONITORPLAYSTATE.STEPNEG);}	//5  
            public static MonitorPlayState RESET()		{	return new MonitorPlayState( MONITORPLAYSTATE.RESET);}		//3  

            //################################################################################
            public static bool operator==(MonitorPlayState a, MonitorPlayState b)
            {
                // If both are null, or both are same instance, return true.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                // Once both are non-null, they are equal when they wrap the same enum value, for
                // example two PAUSE() results.
                return (a._playState == b._playState);
            }

            //################################################################################
            public static bool operator!=(MonitorPlayState a, MonitorPlayState b)
            {
                // Mirrors == with each result inverted. The casts to object make the null tests
                // use reference comparison instead of calling these operators again, which would
                // recurse.
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return(!(a._playState == b._playState));
            }

            //################################################################################
            public override bool Equals(object obj)
            {
                // A non-MonitorPlayState argument fails the cast, and a null one fails on
                // b._playState; both land in the catch and give false.
                try
                {
                    MonitorPlayState b = (MonitorPlayState)obj;
                    return(this._playState == b._playState);
                }
                catch
                {
                    return false;
                }
            }

            //################################################################################
            public override int GetHashCode()
            {
                return base.GetHashCode ();
            }



            //################################################################################
            public MonitorPlayState()
            {
                // The default instance holds the unset MONITORPLAYSTATE_COUNT value.
                this._playState			= MONITORPLAYSTATE.MONITORPLAYSTATE_COUNT;
            }

            //################################################################################
            public MonitorPlayState(string strPlayState)
            {
                // Compares the text with each enum name, for example "PAUSE", and stops before
                // MONITORPLAYSTATE_COUNT. A null or unmatched string leaves the unset value.
                try
                {
                    if (strPlayState != null)
                    {
                        for (MONITORPLAYSTATE playState = MONITORPLAYSTATE.PLAY; playState < MONITORPLAYSTATE.MONITORPLAYSTATE_COUNT; playState++)
                        {
                            if(strPlayState.CompareTo( playState.ToString()) == 0)
                            {
                                _playState = playState;
                                return;
                            }
                        }
                    }
                    this._playState			= MONITORPLAYSTATE.MONITORPLAYSTATE_COUNT;
                }
                catch 
                {
                    this._playState			= MONITORPLAYSTATE.MONITORPLAYSTATE_COUNT;
                }
            }

            //################################################################################
            protected MonitorPlayState(MONITORPLAYSTATE playState)
            {
                this._playState			= playState;
            }

            //################################################################################
            public override string ToString()
            {
                if(this._playState == MONITORPLAYSTATE.MONITORPLAYSTATE_COUNT)
                    return "";
                return this._playState.ToString();
            }
        }

        /// <summary>
        /// Incident details stored as an IncidentState child element; IncidentId is -1 until it is
        /// set.
        /// </summary>
        public class IncidentState
        {
            public const string   CFG_NODE_INCIDENTSTATE   = "IncidentState"      ;
            private const string  CFG_ATTR_INCIDENTID      = "IncidentId"         ;
            private const string  CFG_ATTR_INCIDENTRANK    = "IncidentRank"       ;
            private const string  CFG_ATTR_INCIDENTCAMERAIDRANK1 = "IncidentCameraIdRank1" ;

            public int        IncidentId					= -1;
            public int        IncidentRank					= 0;
            public int        IncidentCameraIdRank1         = 0;
            public IncidentState() {}
            /// <summary>
            /// Each attribute is parsed on its own, so a missing or bad one keeps its default:
            /// IncidentId -1, IncidentRank 0, IncidentCameraIdRank1 0.
            /// </summary>
            public IncidentState(XmlNode node)
            {
                try { this.IncidentId = int.Parse(xml.XML_ATTR_Get( node, CFG_ATTR_INCIDENTID)); } catch {} 
                try { this.IncidentRank = int.Parse(xml.XML_ATTR_Get( node, CFG_ATTR_INCIDENTRANK)); } catch {}
                try { this.IncidentCameraIdRank1 = int.Parse(xml.XML_ATTR_Get( node, CFG_ATTR_INCIDENTCAMERAIDRANK1)); } catch {}
            }
            /// <summary>
            /// Each attribute append is guarded separately, so a failure drops only that attribute
            /// and the element is still returned.
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode            nodeIncidentState   = xml.XML_NODE_Create(xmlDoc, CFG_NODE_INCIDENTSTATE);
                try { xml.XML_NODE_AppendAttribute(nodeIncidentState, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTID, this.IncidentId)); } catch {}
                try { xml.XML_NODE_AppendAttribute(nodeIncidentState, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTRANK, this.IncidentRank)); } catch {}
                try { xml.XML_NODE_AppendAttribute(nodeIncidentState, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTCAMERAIDRANK1, this.IncidentCameraIdRank1)); } catch {}
                return nodeIncidentState;
            }
        }

        private const string CFG_NODE_MONITORSTATE		= "MonitorState";

        private const string CFG_ATTR_PLAYSTATE			= "PlayState";
        private const string CFG_ATTR_MANUALACTION		= "ManualAction";
        private const string CFG_ATTR_LASTINCIDENTID		= "LastIncidentId";
        private const string CFG_ATTR_TEXTTOP			= "TextTop";
        private const string CFG_ATTR_TEXTBOTTOM		= "TextBottom";
        private const string CFG_ATTR_DATETIMEUTC		= "DateTimeUtc";
        private const string CFG_NODE_STREAM_LIVE		= "StreamLive";
        private const string CFG_NODE_STREAM_CYCLE		= "StreamCycle";
        private const string CFG_NODE_STREAM_SEQ		= "StreamSeq";

        public Stream    live;
        public Stream    cycle;
        public Stream    seq;
        public bool      manualAction;
        /// <summary>
        /// True only when none of the three streams is set; ToString then returns BLACK.
        /// </summary>
        public bool      Black
        {
            get
            {
                return    (live ==null) && (cycle ==null) && (seq ==null) ; 
            }
        }
        /// <summary>
        /// By default the state is PLAY, the texts are empty, the time is the UTC time of
        /// construction and the IncidentState has IncidentId -1. The XML constructor overwrites
        /// only the parts it manages to read.
        /// </summary>
        public MonitorPlayState		playState			= MonitorPlayState.PLAY();
        public string               textTop				= "";
        public string               textBottom			= "";
        public DateTime             DateTimeUtc			= DateTime.UtcNow;
        public IncidentState		incidentState		= new IncidentState();
        //################################################################################
        public MonitorState(bool manualAction, int lastIncidentId)
        {
            this.manualAction   = manualAction;
            this.incidentState.IncidentId = lastIncidentId;
        }

        //################################################################################
        public MonitorState() {}
        //################################################################################
        public MonitorState(string xmlString)
        {
            // Malformed XML, a null string or any other failure outside the inner try blocks is
            // swallowed and leaves the defaults. A document with no MonitorState node does the
            // same.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlString);
                XmlNode node = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_MONITORSTATE);

                if (node == null) return;

                // Each attribute has its own try, so one bad value does not stop the rest.
                // PlayState text that matches no enum name gives the unset value, not PLAY, and a
                // bad DateTimeUtc keeps the construction-time UtcNow.
                try
                {
                    this.playState      = new MonitorPlayState(xml.XML_ATTR_Get(node, CFG_ATTR_PLAYSTATE));
                }
                catch {}
            
                try
                {
                    this.textTop        = xml.XML_ATTR_Get(node, CFG_ATTR_TEXTTOP);
                }
                catch {}

                try
                {
                    this.textBottom     = xml.XML_ATTR_Get(node, CFG_ATTR_TEXTBOTTOM);
                }
                catch{}

                try
                {
                    this.DateTimeUtc    = DateTimeConv.StringToDateTime(xml.XML_ATTR_Get(node, CFG_ATTR_DATETIMEUTC));
                }
                catch {}

                try
                {
                    this.manualAction   = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MANUALACTION));
                }
                catch {}

                // The incident child replaces the default IncidentState only when it is present.
                XmlNode incidentStateNode    = xml.XML_NODE_GetChildNode( node, IncidentState.CFG_NODE_INCIDENTSTATE) ;
                if (incidentStateNode != null)
                    this.incidentState      = new IncidentState(incidentStateNode);


                // Streams are read in the order live, cycle, seq. A Stream constructor that throws
                // is caught by the outer catch, so the streams after it stay null.
                XmlNode nodeLive = xml.XML_NODE_GetChildNode( node, CFG_NODE_STREAM_LIVE) ;
                if (nodeLive != null)
                    this.live = new Stream(nodeLive);
            
                XmlNode nodeCycle = xml.XML_NODE_GetChildNode( node, CFG_NODE_STREAM_CYCLE) ;
                if (nodeCycle != null)
                    this.cycle = new Stream(nodeCycle);
                
                XmlNode nodeSeq = xml.XML_NODE_GetChildNode( node, CFG_NODE_STREAM_SEQ) ;
                if (nodeSeq != null)
                    this.seq = new Stream(nodeSeq);
            }
            catch 
            {
            }
        }


        /// <summary>
        /// Each attribute is added in its own try, so one failure does not drop the others. Null
        /// streams write no element, which reads back as null.
        /// </summary>
        public XmlDocument ToXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<MonitorState></MonitorState>");

        
            try
            {
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PLAYSTATE      ,this.playState));
            }
            catch {}

            try
            {
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXTTOP        ,this.textTop));
            }
            catch {}

            try
            {
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXTBOTTOM     ,this.textBottom));
            }
            catch {}

            try
            {
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATETIMEUTC    ,DateTimeConv.DateTimeToString(DateTimeUtc)));
            }
            catch {}

            try
            {
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MANUALACTION   ,manualAction));
            }
            catch {}

            if (this.incidentState != null)
            {
                xml.AddNodeToDocument(xmlDoc, this.incidentState.ToXmlNode(xmlDoc));
            }
            
            if (live != null) 
            {
                xml.AddNodeToDocument(xmlDoc, live.ToXmlNode(xmlDoc, CFG_NODE_STREAM_LIVE ));
            }

            if (cycle != null) 
            {
                xml.AddNodeToDocument(xmlDoc, cycle.ToXmlNode(xmlDoc, CFG_NODE_STREAM_CYCLE ));
            }
            
            if (seq != null) 
            {
                xml.AddNodeToDocument(xmlDoc, seq.ToXmlNode(xmlDoc, CFG_NODE_STREAM_SEQ ));
            }
            

            return xmlDoc;
        }

        public string ToXmlString()
        {
            return ToXmlDoc().InnerXml;
        }

        /// <summary>
        /// Only the first stream that is set, in the order live, cycle, seq, is named, for example
        /// "LIVE = " followed by its name; with none set the text is BLACK.
        /// </summary>
        public override string ToString()
        {
            if ( this.live!=null )
                return "LIVE = " + this.live.name;
            else if ( this.cycle!=null )
                return "CYCLE = " + this.cycle.name;
            else if ( this.seq!=null )
                return "SEQ = " + this.seq.name;
            else 
                return "BLACK";
        }

        /// <summary>
        /// playState is shared with this instance rather than copied. DateTimeUtc and incidentState
        /// are not copied, so the clone gets its own creation-time UtcNow and a new IncidentState
        /// with IncidentId -1.
        /// </summary>
        public MonitorState Clone()
        {
            
            return new MonitorState() { live				= live
									   ,cycle				= cycle 
									   ,seq					= seq 
									   ,playState			= playState
									   ,textTop				= textTop
									   ,textBottom			= textBottom
									   ,manualAction		= manualAction 
									   };
            
        }

        /// <summary>
        /// Gives false for a null argument; otherwise it compares live, cycle and seq pairwise with
        /// Stream's != operator and gives true only when none of them differs.
        /// </summary>
        public bool HasSameStreams(MonitorState monitorState)
        {
            if (monitorState == null)
                return false;
            if (this.live != monitorState.live)
                return false;
            if (this.cycle != monitorState.cycle)
                return false;
            if (this.seq != monitorState.seq)
                return false;

            return true;
        }
    }
}
