/*
 * Keeps a table of counts grouped by period and moves it between memory, XML and a
 * semicolon-separated CSV file. Each period is a timestamp with a list of entries, and each entry
 * holds a tronconId and two values, vl and pl. CT_TableSCountT owns one CT_SCountPeriodsT, which
 * owns the CT_SCountPeriodT list, which owns the CT_SCountT entries. Each level parses itself from
 * its own XML node and writes itself back through its own ToXmlNode, so reading and writing walk
 * the same three-level tree. The table constructors swallow parse failures and fall back to an
 * empty table, and -1 stands for a vl or pl value that is absent.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;


namespace Ralvero.Core.Types.Imp.Measure
{
    public class CT_TableSCountT
    {
        /// <summary>
        /// Holds the periods in the order they were read or added, and maps to an SCountPeriodsT
        /// element.
        /// </summary>
        public class CT_SCountPeriodsT
        {
            private const string CFG_NODE_SCOUNTPERIODST = "SCountPeriodsT";

            public List<CT_SCountPeriodT> listSCountPeriodT;

            public CT_SCountPeriodsT()
            {
                this.listSCountPeriodT = new List<CT_SCountPeriodT>();
            }

            /// <summary>
            /// Finds the SCountPeriodsT node with XML_NODE_FindFromRoot and turns each node
            /// returned by XML_NODE_GetChilds into a period. An exception from a period's
            /// constructor, such as a DT value neither parser accepts, is not caught here and
            /// leaves this constructor.
            /// </summary>
            public CT_SCountPeriodsT(XmlDocument xmlDoc)
            {
				// The list is created before the early returns, so it is never null even when no
				// SCountPeriodsT node or no children are found.
				this.listSCountPeriodT = new List<CT_SCountPeriodT>();

                XmlNode nodeScountPeriodT = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_SCOUNTPERIODST);
                if (nodeScountPeriodT == null)
                    return;
                XmlNodeList nodeListSCountPeriodT = xml.XML_NODE_GetChilds(nodeScountPeriodT);
				if (nodeListSCountPeriodT == null)
					return;
                for (int i=0; i < nodeListSCountPeriodT.Count; i++)
                {
                    listSCountPeriodT.Add(new CT_SCountPeriodT(nodeListSCountPeriodT[i]));
                }
            }

            /// <summary>
            /// Writes one child per period in list order, so reading the result back rebuilds the
            /// periods in the same order.
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode nodeScountPeriodT = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SCOUNTPERIODST);

                for (int i=0; i < this.listSCountPeriodT.Count; i++)
                {
                    xml.XML_NODE_AppendChildNode(nodeScountPeriodT, this.listSCountPeriodT[i].ToXmlNode(xmlDoc));
                }
                return nodeScountPeriodT;
            }

            #region classCT_SCountPeriodT
            /// <summary>
            /// One timestamped set of counts, written as an SCountPeriodT element whose DT
            /// attribute holds the time and whose children are SCT entries.
            /// </summary>
            public class CT_SCountPeriodT
            {
                private const string CFG_NODE_SCOUNTPERIODT = "SCountPeriodT";
                private const string CFG_ATTR_DATETIME	= "DT"		;


                public List<CT_SCountT> sCountTList;
                public DateTime dateTime;


                public CT_SCountPeriodT()
                {
                    this.sCountTList = new List<CT_SCountT>();
                    // This constructor stamps local time, while the XML constructor leaves
                    // dateTime at default(DateTime) when its node is null.
                    this.dateTime = DateTime.Now;
                }

                public CT_SCountPeriodT(XmlNode nodeScountPeriod)
                {
                    this.sCountTList = new List<CT_SCountT>();

                    // A null node yields an empty entry list, and dateTime stays at
                    // default(DateTime).
                    if (nodeScountPeriod==null)
                        return;

                    string attrDatetime =  xml.XML_ATTR_Get(nodeScountPeriod, CFG_ATTR_DATETIME);
                    // ToXmlNode writes DT with DateTimeConv.DateTimeToString, so
                    // DateTimeConv.StringToDateTime is tried first. If it throws, DateTime.Parse
                    // is tried, and an exception from that second parse is not caught here.
                    try
                    {
                        dateTime = DateTimeConv.StringToDateTime(attrDatetime);
                    }
                    catch
                    {
                        dateTime = DateTime.Parse(attrDatetime);
                    }
                    XmlNodeList nodeListSCount = xml.XML_NODE_GetChilds(nodeScountPeriod); 
					if (nodeListSCount == null)
						return;
                    // Every child node becomes a CT_SCountT, with no check of the child's name.
                    for (int i=0; i < nodeListSCount.Count; i++)
                    {
                        this.sCountTList.Add( new CT_SCountT(nodeListSCount[i]));
                    }
                }

                public XmlNode  ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode			nodeScountPeriodT	= xml.XML_NODE_Create(xmlDoc, CFG_NODE_SCOUNTPERIODT);

                    XmlAttribute	attrDateTime		= xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATETIME, DateTimeConv.DateTimeToString(this.dateTime));
                    xml.XML_NODE_AppendAttribute(nodeScountPeriodT, attrDateTime);

                    for (int i=0; i < this.sCountTList.Count; i++)
                    {
                        xml.XML_NODE_AppendChildNode(nodeScountPeriodT, this.sCountTList[i].ToXmlNode(xmlDoc));
                    }
                    return nodeScountPeriodT;
                }

                /// <summary>
                /// The node is built with the same xmlDoc it is added to, because an XmlNode can
                /// only be inserted into the XmlDocument that created it.
                /// </summary>
                public string ToXmlString()
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml("<SCountPeriodT></SCountPeriodT>");
                    xml.AddNodeToDocument(xmlDoc, this.ToXmlNode(xmlDoc));
                    return xmlDoc.InnerXml;
                }

                /// <summary>
                /// Linear search that returns vl of the first entry with this tronconId, so a later
                /// duplicate id is never read. It returns -1 when nothing matches, which is also
                /// the value of an unset vl, so the caller cannot tell the two cases apart.
                /// </summary>
                public int GetValueVLFromTroncon(int idtroncon)
                {
                    foreach (CT_SCountT sCountT in this.sCountTList)
                    {
                        if (sCountT.tronconId == idtroncon)
                        {
                            return sCountT.vl;
                        }
                    }
                    return -1;
                }

                /// <summary>
                /// Same search as GetValueVLFromTroncon but returns pl; ToCSVFile calls both for
                /// each id, so the list is scanned twice per cell pair.
                /// </summary>
                public int GetValuePLFromTroncon(int idtroncon)
                {
                    foreach (CT_SCountT sCountT in this.sCountTList)
                    {
                        if (sCountT.tronconId == idtroncon)
                        {
                            return sCountT.pl;
                        }
                    }
                    return -1;
                }


                /// <summary>
                /// One count entry, written as an SCT element with TId, VL and PL attributes; vl
                /// and pl start at -1, meaning no value.
                /// </summary>
                public class CT_SCountT
                {
                    private const string CFG_NODE_SCOUNT	= "SCT"				;
                    private const string CFG_ATTR_TRONCONID	= "TId"				;
                    private const string CFG_ATTR_PL		= "PL"				;
                    private const string CFG_ATTR_VL		= "VL"				;

                    public int    tronconId;
                    public int    vl = -1;
                    public int    pl = -1;

                    public CT_SCountT() {  }
                    /// <summary>
                    /// When the SCountC1 measure type exists and its value is not negative, vl
                    /// comes from SCountC1 and pl from SCountC3. Otherwise vl comes from SCount and
                    /// pl is set to -1.
                    /// </summary>
                    public CT_SCountT(int tronconId, CT_MeasuresCamera measures)
                    {
                        this.tronconId = tronconId;
                        if ( measures.ExistTypeMeasure(CT_MeasureType.CT_MeasureTypeSCountC1()) && measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCountC1())>=0)
                        {
                            this.vl = (int) measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCountC1());
                            this.pl = (int) measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCountC3());
                        }
                        else
                        {
                            this.vl = (int) measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCount());
                            this.pl = -1;
                        }
                    }

                    /// <summary>
                    /// Adds another set of camera measures onto this entry, using the same choice
                    /// of measure types as the constructor; values of zero or below are ignored.
                    /// </summary>
                    public void Add(CT_MeasuresCamera measures)
                    {
                        if ( measures.ExistTypeMeasure(CT_MeasureType.CT_MeasureTypeSCountC1()) && measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCountC1())>=0)
                        {
							int value = (int) measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCountC1());
							// When vl is above zero the value is added; otherwise vl += value - vl
							// replaces it, so a -1 or 0 placeholder never lowers the sum. Example:
							// vl -1 with value 5 gives -1 + (5 - -1) = 5, and vl 3 with value 5
							// gives 8.
							if (value > 0)
								this.vl += (this.vl>0) ? value : (value-this.vl);

							// pl follows the same rule with SCountC3, so a pl of -1 becomes the
							// first positive SCountC3 value.
							value = (int) measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCountC3());
							if (value > 0)
								this.pl += (this.pl>0) ? value : (value-this.pl);
                        }
                        else
                        {
							int value = (int) measures.GetMeasureValue(CT_MeasureType.CT_MeasureTypeSCount());
							if (value > 0)
								this.vl += (this.vl>0) ? value : (value-this.vl);
                            // Without a usable SCountC1 value there is no PL, so pl goes back to
                            // -1 even if an earlier call had set it.
                            this.pl = -1;
                        }
                    }

                    /// <summary>
                    /// Each attribute is parsed in its own try, so a missing or non-numeric one
                    /// leaves only that field at its default: tronconId 0, vl -1, pl -1.
                    /// </summary>
                    public CT_SCountT(XmlNode nodeParameter)
                    {
                        try
                        {
                            tronconId = Int32.Parse(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_TRONCONID));
                        }
                        catch {	}

                        try
                        {
                            vl = Int32.Parse(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VL));
                        }
                        catch {	}

                        try
                        {
                            pl = Int32.Parse(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_PL));
                        }
                        catch {	}	
                    }

                    /// <summary>
                    /// All three attributes are always written, including -1 values, so reading the
                    /// node back restores vl and pl as they were.
                    /// </summary>
                    public XmlNode  ToXmlNode(XmlDocument xmlDoc)
                    {
                        XmlNode			nodeSCountT	= xml.XML_NODE_Create(xmlDoc, CFG_NODE_SCOUNT);

                        XmlAttribute	attrTronconId	= xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TRONCONID, this.tronconId);
                        xml.XML_NODE_AppendAttribute(nodeSCountT, attrTronconId);	

                        XmlAttribute	attrVl	= xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VL, this.vl);
                        xml.XML_NODE_AppendAttribute(nodeSCountT, attrVl);	
                        
                        XmlAttribute	attrPl	= xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PL, this.pl);
                        xml.XML_NODE_AppendAttribute(nodeSCountT, attrPl);	
                        return nodeSCountT;
                    }
                }
                #endregion
            }
        }

        private const string CFG_NODE_TABLESCOUNT_T = "TableSCountT";

        /// <summary>
        /// Every constructor that returns normally sets this field, at worst to an empty
        /// CT_SCountPeriodsT.
        /// </summary>
        public CT_SCountPeriodsT sCountPeriodsT;
        public CT_TableSCountT()
        {
            this.sCountPeriodsT	= new CT_SCountPeriodsT();
        }

        /// <summary>
        /// A null string throws on Length and lands in the catch, as do malformed XML and a failing
        /// period parse; each of these leaves an empty table.
        /// </summary>
        public CT_TableSCountT (string xmlString)
        {
            try
            {
                if (xmlString.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlString);
					this.sCountPeriodsT	= new CT_SCountPeriodsT(xmlDoc);
                }
                else 
                {
                    this.sCountPeriodsT	= new CT_SCountPeriodsT();
                }
            } 
            catch 
            {
                this.sCountPeriodsT	= new CT_SCountPeriodsT();
            }
        }

        /// <summary>
        /// Sources are tried in order: xmlString if it is not null, then the XML file, then the CSV
        /// file. An empty xmlString gives an empty table without looking at either file name. A
        /// SystemException on any path is printed to the console and replaced by an empty table,
        /// dropping any periods already read.
        /// </summary>
        public CT_TableSCountT (string xmlString, string XMLfileName, string CSVFilename)
        {
            try 
            {
                if (xmlString != null)
                {
                    if (xmlString.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlString);
					    this.sCountPeriodsT	= new CT_SCountPeriodsT(xmlDoc);
                    }
                    else 
                    {
                        this.sCountPeriodsT	= new CT_SCountPeriodsT();
                    }
                }
                else if (XMLfileName != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(XMLfileName);
					this.sCountPeriodsT	= new CT_SCountPeriodsT(xmlDoc);
                }
                else if (CSVFilename != null)
                {
                    StreamReader fileReader = System.IO.File.OpenText(CSVFilename);
                    string szEntry = fileReader.ReadLine();
                    // An empty file gives an empty table.
                    if (szEntry == null)
                    {
                        this.sCountPeriodsT	= new CT_SCountPeriodsT();
                        return;
                    }
                    // The header is split on ';' and only cells that contain a space, such as "T12
                    // VL", give an id. The leading Time cell and the empty cell after a trailing
                    // ';' are therefore dropped.
                    string[] tronconIdsEntries = szEntry.Split(';');
                    List<int> tronconId = new List<int>();
                    this.sCountPeriodsT	= new CT_SCountPeriodsT();

                    foreach (string tronconIdEntry in tronconIdsEntries)
                    {
                        string[] strings = tronconIdEntry.Split(' ');
                        if ((strings.Length>1)) 
                        {
                            // "T12" becomes "012", which parses as 12. A cell that still fails to
                            // parse adds -1, so the list keeps one slot per kept header cell.
                            string strTronconId	= strings[0].Replace('T', '0');
                            int	   nTronconId	= -1;

                            try 
                            {
                                nTronconId	= Int32.Parse(strTronconId);
                            }
                            catch 
                            {
                                nTronconId	= -1;
                            }

                            tronconId.Add(nTronconId);
                        }
                    }

                    // Reads data rows until end of file or the first empty line; any rows after a
                    // blank line are not read.
                    bool bFinished = false;
                    while (bFinished==false)
                    {
                        szEntry = fileReader.ReadLine();
                        if ( (szEntry==null) || (szEntry =="") )
                        	break;

                        // Column 0 holds the period time, and the value columns follow in VL, PL
                        // pairs starting at index 1.
                        string[] scoutTRT = szEntry.Split(';');
						CT_SCountPeriodsT.CT_SCountPeriodT  sCountPeriodT = new CT_SCountPeriodsT.CT_SCountPeriodT();

						try {
							sCountPeriodT.dateTime = DateTimeConv.StringToDateTime(scoutTRT[0]);
						}
						catch {
							sCountPeriodT.dateTime = DateTime.Parse(scoutTRT[0]);
						}

                        CT_SCountPeriodsT.CT_SCountPeriodT.CT_SCountT sCountTrt = null;
                        for (int i=1; i<scoutTRT.Length; i++)
                        {
                            int	dato = -1;

                            try 
                            {
								if (scoutTRT[i] == "")
									continue;
                                dato = Int32.Parse(scoutTRT[i]);
                            }
                            catch 
                            {
								continue;
                            }


                            // Odd columns open a new entry with vl set, and even columns set pl on
                            // the latest entry and add it to the period. An entry is therefore
                            // added only when its PL cell parses, and a PL cell read before any VL
                            // cell has parsed is dropped.
                            if ((i % 2)==1)
                            {
                                sCountTrt = new CT_SCountPeriodsT.CT_SCountPeriodT.CT_SCountT();
                                // Because the Time header cell gives no id, tronconId[i] is the id
                                // of column i+1, which is the PL column of the same pair and
                                // carries the same id. Example: the header Time;T12 VL;T12 PL
                                // gives ids [12, 12], and for column 1 tronconId[1] is 12. A
                                // parsed value in a column past the header's ids throws here and
                                // empties the whole table.
                                sCountTrt.tronconId = tronconId[i] ;
                                sCountTrt.vl = dato;
                            }
                            else if (sCountTrt!=null)
                            {
                                sCountTrt.pl = dato;
                                sCountPeriodT.sCountTList.Add(sCountTrt);
                            }
                        }
                        this.sCountPeriodsT.listSCountPeriodT.Add(sCountPeriodT);
                    }
                    fileReader.Close();
                }
                else
                {
                    this.sCountPeriodsT	= new CT_SCountPeriodsT();
                }
            }
            catch (SystemException ex)
            {
                System.Console.WriteLine(ex.ToString());
                this.sCountPeriodsT	= new CT_SCountPeriodsT();
            }
        }

        /// <summary>
        /// Puts the SCountPeriodsT node under a TableSCountT root; ToXmlDoc builds the same
        /// document and returns it instead of its text.
        /// </summary>
        public string ToXmlString()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<TableSCountT></TableSCountT>");
            xml.AddNodeToDocument(xmlDoc, this.sCountPeriodsT.ToXmlNode(xmlDoc) );
            return xmlDoc.InnerXml;
        }

        public XmlDocument ToXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<TableSCountT></TableSCountT>");
            xml.AddNodeToDocument(xmlDoc, this.sCountPeriodsT.ToXmlNode(xmlDoc) );
            return xmlDoc;
        }

        /// <summary>
        /// Returns false instead of throwing when the document cannot be saved.
        /// </summary>
        public bool ToXMLFile(string fileName)
        {
            try
            {
                this.ToXmlDoc().Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Column ids come from the first period only, de-duplicated and sorted ascending. Ids that
        /// appear only in later periods are not written, and an empty table writes just the Time;
        /// header.
        /// </summary>
        public bool ToCSVFile(string fileName)
        {
            try
            {
                List<int> listTronconId = new List<int>();
                if (this.sCountPeriodsT.listSCountPeriodT.Count > 0)
                {
                    foreach (CT_SCountPeriodsT.CT_SCountPeriodT.CT_SCountT sCountT in this.sCountPeriodsT.listSCountPeriodT[0].sCountTList)
                    {
                        if (listTronconId.IndexOf(sCountT.tronconId) < 0)
                        {
                            listTronconId.Add(sCountT.tronconId);
                        }
                    }
                }
                listTronconId.Sort();
            
                StreamWriter fileWriter = System.IO.File.CreateText(fileName);
                string line = "Time;";
                foreach (int tronconId in listTronconId)
                {
                    // Each id gives two header cells, T followed by the id with VL and then PL,
                    // which the CSV constructor reads back by turning T into 0. Example: ids 3 and
                    // 7 give Time;T3 VL;T3 PL;T7 VL;T7 PL;.
                    line += "T" + tronconId.ToString() + " VL;T" + tronconId.ToString() + " PL;";
                }
                fileWriter.WriteLine(line);
                foreach (CT_SCountPeriodsT.CT_SCountPeriodT    sPeriod in this.sCountPeriodsT.listSCountPeriodT)
                {
                    line = DateTimeConv.DateTimeToString(sPeriod.dateTime) + ";";
                    foreach (int tronconId in listTronconId)
                    {
                        // A period with no entry for an id writes -1 in both of that id's cells.
                        line += sPeriod.GetValueVLFromTroncon(tronconId) + ";";
                        line += sPeriod.GetValuePLFromTroncon(tronconId) + ";";
                    }
                    fileWriter.WriteLine(line);    
                }
                fileWriter.Close();
                return true;
            }
            catch 
            {
                return false;
            }
        }
    }
}
