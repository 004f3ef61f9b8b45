/*
 * Holds the configuration of one analyzer unit: it reads that configuration from an XML element,
 * writes it back to one, and hands out the stream objects of its camera inputs. The XML
 * constructor and ToXmlNode mirror each other. Scalar values travel as attributes, while the
 * recording, demo, spare, safe-zone and input sections travel as child elements built by their own
 * classes. Each value is read or written inside its own try block, so a malformed value does not
 * stop the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types.Base;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsAnalyzer
    {
        public const string    CFG_NODE_ANALYZER="SettingsAnalyzer";
        private const string CFG_ATTR_MODEL         ="Model";
        private const string CFG_ATTR_USER          ="User";
        private const string CFG_ATTR_PWD           ="Pwd";
        private const string CFG_ATTR_USEHTTPS      ="UseHttps";
        private const string CFG_ATTR_REDUNDANTIP   ="RedundantIp";
        private const string CFG_ATTR_PRIMARY       ="Primary";
        private const string CFG_ATTR_CAMERAIDS     ="CameraIds";
        private const string CFG_ATTR_PORT          = "Port";
        /// <summary>
        /// Attribute key for the MesPeriod list. The reader and writer share this exact text, so
        /// editing it would leave the attribute in existing XML unread.
        /// </summary>
        private const string CFG_ATTR_MESPERIODLIST = "MesPerdiodList";

        public bool useHttps = false;

        public bool primary = false;

        /// <summary>
        /// Builds a new list on each get, with one entry per input in input order, so adding to the
        /// returned list does not change the inputs. Two inputs with the same camera id give
        /// duplicate entries. Returns null only when analyzerInputs has been set to null.
        /// </summary>
        public List<int> CameraIds
        {
            get
            {
                if (this.analyzerInputs != null)
                {
                    List<int> ids = new List<int>();
                    foreach (SettingsAnalyzerInput analyzerInput in this.analyzerInputs)
                    {
                        ids.Add(analyzerInput.CameraId);
                    }

                    return ids;
                }

                return null;
            }
        }

        public EqtModel eqtModel               = EqtModel.RALVERO_ANALYZER();
        public string user                    = "";
        public string pwd                     = "";
        public string redundantIp             = "";
        public int port = 4000;
        public SettingsAnalyzerRecording recording;
        public SettingsAnalyzerDemo analyzerDemo;
        public SettingsAnalyzerSpare analyzerSpare;
        public SettingsAnalyzerSafeZone analyzerSafeZone;
        /// <summary>
        /// The field is public and replaceable. CameraIds, GetStreams and GetStream treat null as
        /// no inputs, but neither constructor leaves it null.
        /// </summary>
        public BindingList<SettingsAnalyzerInput> analyzerInputs = new BindingList<SettingsAnalyzerInput>();
        public BindingList<MesPeriod> mesPeriodsSec = new BindingList<MesPeriod>();

        /// <summary>
        /// Wraps a single period value as an object so it can sit in a BindingList and report edits
        /// through INotifyPropertyChanged.
        /// </summary>
        public class MesPeriod : INotifyPropertyChanged
        {
            public const string PROP_PeriodSec = "PeriodSec";
            private int _periodSec = -1;

            public int PeriodSec
            {
                set
                {
                    // Raises PropertyChanged on every set, even when the value is unchanged.
                    this._periodSec = value;
                    NotifyPropertyChanged(PROP_PeriodSec);
                }
                get
                {
                    return _periodSec;
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String name)
            {
                // Copies the delegate first, so an unsubscribe on another thread between the null
                // test and the call cannot cause a null handler to be invoked.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }

        }

        public SettingsAnalyzer()
        {
        }

        /// <summary>
        /// Starts from the field defaults and overwrites only what parses. For example, Port="abc"
        /// makes int.Parse throw, the empty catch swallows it, and port stays 4000.
        /// </summary>
        public SettingsAnalyzer(XmlNode node)
        {
            try
            {
                string model = xml.XML_ATTR_Get(node, CFG_ATTR_MODEL);
                // Only a non-null attribute replaces the default RALVERO_ANALYZER model.
                if (model != null)
                {
                    this.eqtModel = new EqtModel(model);
                }
            }
            catch { }
            try
            {
                this.user = xml.XML_ATTR_Get(node, CFG_ATTR_USER);
            }
            catch { }
            try
            {
                // Reads with the crypted getter to match XML_ATTR_CreateCrypted in ToXmlNode, so
                // the two must stay paired for a saved password to read back.
                this.pwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_PWD);
            }
            catch { }
            try
            {
                this.port = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PORT));
            }
            catch { }
            try
            {
                // bool.Parse throws on null or on text other than true or false in any letter
                // case, so such a value leaves useHttps false.
                this.useHttps = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_USEHTTPS));
            }
            catch { }
            try
            {
                // Each parsed integer becomes its own MesPeriod, appended in list order. If
                // IntListFromString throws, the catch leaves mesPeriodsSec empty.
                List<int> periodSecs = ListTools.IntListFromString(xml.XML_ATTR_Get(node, CFG_ATTR_MESPERIODLIST));
                foreach (int periodSec in periodSecs)
                {
                    MesPeriod mesPeriod = new MesPeriod();
                    mesPeriod.PeriodSec = periodSec;
                    this.mesPeriodsSec.Add(mesPeriod);
                }
            }
            catch { }
            try
            {
                this.redundantIp = xml.XML_ATTR_Get(node, CFG_ATTR_REDUNDANTIP);
            }
            catch { }
            try
            {
                this.primary = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PRIMARY));
            }
            catch { }
            try
            {
                // All children are handled in one try, so an exception from any child's
                // constructor abandons the children after it while keeping those already read.
                // Inputs accumulate, one per AnalyzerInput element. For the single-valued
                // sections, a repeated element replaces the earlier one, and elements with other
                // names are ignored.
                XmlNodeList childNodeList = xml.XML_NODE_GetChilds(node);
                if (childNodeList != null)
                {
                    foreach (XmlNode childNode in childNodeList)
                    {
                        if (childNode.Name == "AnalyzerInput")
                        {
                            this.analyzerInputs.Add(new SettingsAnalyzerInput(childNode));
                        }
                        else if (childNode.Name == "Recordings")
                        {
                            this.recording = new SettingsAnalyzerRecording(childNode);
                        }
                        else if (childNode.Name == "AnalyzerDemo")
                        {
                            this.analyzerDemo = new SettingsAnalyzerDemo(childNode);
                        }
                        else if (childNode.Name == "AnalyzerSpare")
                        {
                            this.analyzerSpare = new SettingsAnalyzerSpare(childNode);
                        }
                        else if (childNode.Name == "SettingsAnalyzerSafeZone")
                        {
                            this.analyzerSafeZone = new SettingsAnalyzerSafeZone(childNode);
                        }
                    }
                }
            }
            catch { }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            // Attributes are appended first, then the child sections in this order: recording,
            // demo, spare, safe zone, and last one element per input in list order. A failure in
            // one step drops only that attribute or child.
            XmlNode n = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ANALYZER);
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, this.eqtModel));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, this.user));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, this.pwd));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USEHTTPS, this.useHttps));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REDUNDANTIP, this.redundantIp));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRIMARY, this.primary));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, this.port));
            }
            catch { }
            try
            {
                // Flattens the MesPeriod objects back to plain integers so IntListToString can
                // write them as one attribute value.
                List<int> periodSecs = new List<int>();
                foreach (MesPeriod mesPeriod in mesPeriodsSec)
                {
                    periodSecs.Add(mesPeriod.PeriodSec);
                }

                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MESPERIODLIST, ListTools.IntListToString(periodSecs)));
            }
            catch { }
            // Null sections are skipped, so a node read without that child writes back without it.
            if (this.recording != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(n, this.recording.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            if (this.analyzerDemo != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(n, this.analyzerDemo.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            if (this.analyzerSpare != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(n, this.analyzerSpare.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            if (this.analyzerSafeZone != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(n, this.analyzerSafeZone.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            foreach (SettingsAnalyzerInput analyzerInput in this.analyzerInputs)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(n, analyzerInput.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            return n;
        }

        /// <summary>
        /// Appends the input camera ids after the model text. For example, inputs with ids 3 and 7
        /// give the model text followed by " C=3,7". With no inputs, only the model text is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            string str = this.eqtModel.ToString();
            string sCamIds = "";
            foreach (SettingsAnalyzerInput analyzerInput in this.analyzerInputs)
            {
                if (sCamIds == "")
                {
                    sCamIds = " C=" + analyzerInput.CameraId.ToString();
                }
                else
                {
                    sCamIds = sCamIds + "," + analyzerInput.CameraId.ToString();
                }
            }

            return str + sCamIds;
        }

        public List<Stream> GetStreams(EqtAddress eqtAddress)
        {
            if (this.analyzerInputs == null)
            {
                return null;
            }

            List<Stream> streams = new List<Stream>();
            try
            {
                // Only the two analyzer models yield streams; any other model gets an empty,
                // non-null list. An exception partway through returns the streams collected so
                // far.
                if ((this.eqtModel == EqtModel.RALVERO_ANALYZER()) || (this.eqtModel == EqtModel.RALVERO_ANALYZER_SPARE()))
                {
                    foreach (SettingsAnalyzerInput analyzerInput in this.analyzerInputs)
                    {
                        // Inputs whose GetStream returns null are left out, so the result can be
                        // shorter than the input list.
                        Stream stream = analyzerInput.GetStream(eqtAddress, analyzerInput.CameraId);
                        if (stream != null)
                        {
                            streams.Add(stream);
                        }
                    }
                }
            }
            catch { }

            return streams;
        }

        /// <summary>
        /// Returns the stream of the first input whose CameraId equals cameraId. Returns null when
        /// the inputs are null, when the model is neither analyzer model, when no input matches, or
        /// when an exception is thrown.
        /// </summary>
        public Stream GetStream(EqtAddress eqtAddress, int cameraId)
        {
            if (this.analyzerInputs == null)
            {
                return null;
            }

            try
            {
                if ((this.eqtModel == EqtModel.RALVERO_ANALYZER()) || (this.eqtModel == EqtModel.RALVERO_ANALYZER_SPARE()))
                {
                    foreach (SettingsAnalyzerInput analyzerInput in this.analyzerInputs)
                    {
                        if (analyzerInput.CameraId == cameraId)
                        {
                            return analyzerInput.GetStream(eqtAddress, analyzerInput.CameraId);
                        }
                    }
                }
            }
            catch { }
            
            return null;
        }

        /// <summary>
        /// True when there are no inputs or when no input has a positive CameraId. For example, ids
        /// 0 and -1 give true, while ids 0 and 5 give false.
        /// </summary>
        public bool UnassignedCamId
        {
            get
            {
                bool res = false;
                if (this.analyzerInputs.Count > 0)
                {
                    bool anyCamIdAssigned = false;
                    foreach (SettingsAnalyzerInput input in this.analyzerInputs)
                    {
                        if (input.CameraId > 0)
                        {
                            anyCamIdAssigned = true;
                        }
                    }

                    res = !anyCamIdAssigned;
                }
                else
                {
                    res = true;
                }

                return res;
            }
        }
    }
}
