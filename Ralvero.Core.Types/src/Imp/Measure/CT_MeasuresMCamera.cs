/*
 * Holds the measures of several cameras for one measurement period as a list of per-camera
 * objects, and reads and writes them as a CListMesuresMCam XML document. The XML constructors read
 * the periodMSec and time attributes from the root, then build one per-camera object from each
 * child node, with optional filters on camera id, measure type and lane. AddMeasuresCamera keeps
 * the list in ascending camera id order, and the lookups scan that list in order. ToXmlString
 * writes the same root and attributes back.
 */
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Ralvero.Core.Types.Imp.Measure
{
    public class CT_MeasuresMCamera
    {
        #region Attributes

        /// <summary>
        /// static list of period in seconds that can be send
        /// </summary>
        /// <returns></returns>
        public static List<int> GetListCompatibleMeasPeriodSec()
        {
            // A new list is built on each call, so a caller can change the returned list without
            // affecting other callers.
            return new List<int>()
                {
                    10,15,20,30, 60,120,180,240,300,360,600,900,1200,1800,3600,7200,10800
                };
        }

        /// <summary>
        /// list of the measure camera
        /// </summary>
        List<CT_MeasuresCamera> _measuresByCamera;
        public List<CT_MeasuresCamera> measuresByCamera { get { return _measuresByCamera; } }

        /// <summary>
        /// the period in millisec of the measures
        /// </summary>
        public int periodMSec;


        /// <summary>
        /// the time of the measures
        /// </summary>
        public DateTime measureTime;
        #endregion

        #region constructors
        public CT_MeasuresMCamera(DateTime measureTime)
        {
            this._measuresByCamera = new List<CT_MeasuresCamera>();
            // -1 means the period is unknown; ToXmlString leaves out the periodMSec attribute
            // while the value stays negative.
            this.periodMSec = -1;
            this.measureTime = measureTime;
        }
        public CT_MeasuresMCamera(string xmlListMeasures, DateTime measureTime)
        {
            this._measuresByCamera = new List<CT_MeasuresCamera>();
            this.periodMSec = -1;
            // DateTime.MinValue is treated as "no time given" and replaced by the current time; a
            // time attribute that parses below overrides either value.
            if (measureTime != DateTime.MinValue) this.measureTime = measureTime; else this.measureTime = DateTime.Now;
            XmlDocument d = new XmlDocument();
            d.LoadXml(xmlListMeasures);
            XmlNode nOCListMesuresMCam = xml.XML_NODE_FindFromRoot(d, "CListMesuresMCam");
            try
            {
                // A missing or non-integer attribute makes the parse throw, and the catch keeps
                // -1, so XML without periodMSec still loads.
                periodMSec = Int32.Parse(xml.XML_ATTR_Get(nOCListMesuresMCam, "periodMSec"));
            }
            catch
            {//retro compatibility
            }
            try
            {
                // ToXmlString writes only the time of day, and DateTime.Parse gives a time-only
                // string today's date, so a round trip loses the original date. If parsing fails,
                // the value set above is kept.
                measureTime = DateTime.Parse(xml.XML_ATTR_Get(nOCListMesuresMCam, "time"));
            }
            catch
            {
            }

            // Every child node is taken as one camera, in document order, without the id sorting
            // that AddMeasuresCamera applies.
            XmlNodeList listNOCMesuresCam = xml.XML_NODE_GetChilds(nOCListMesuresMCam);
            for (int i = 0; i < listNOCMesuresCam.Count; i++)
            {
                CT_MeasuresCamera measuresCamera = new CT_MeasuresCamera(listNOCMesuresCam[i]);
                _measuresByCamera.Add(measuresCamera);
            }
        }
        public CT_MeasuresMCamera(string xmlListMeasures, List<CT_MeasureType> mesTypeToAdd, List<int> cameraIdsToAdd, List<int> laneIdsToAdd)
        {
            this._measuresByCamera = new List<CT_MeasuresCamera>();
            this.periodMSec = -1;
            // Defaults to the current time because this overload takes no time argument; a
            // parsable time attribute replaces it.
            this.measureTime = DateTime.Now;
            XmlDocument d = new XmlDocument();
            d.LoadXml(xmlListMeasures);
            XmlNode nOCListMesuresMCam = xml.XML_NODE_FindFromRoot(d, "CListMesuresMCam");
            try
            {
                periodMSec = Int32.Parse(xml.XML_ATTR_Get(nOCListMesuresMCam, "periodMSec"));
            }
            catch
            {//retro compatibility
            }
            try
            {
                measureTime = DateTime.Parse(xml.XML_ATTR_Get(nOCListMesuresMCam, "time"));
            }
            catch
            {
            }

            XmlNodeList listNOCMesuresCam = xml.XML_NODE_GetChilds(nOCListMesuresMCam);
            for (int i = 0; i < listNOCMesuresCam.Count; i++)
            {
                int camId = CT_MeasuresCamera.NodeCameraToCameraId(listNOCMesuresCam[i]);
                // A null id list keeps every camera; for example, a list holding only 206 keeps
                // just that camera's node. The type and lane filters are passed to the per-camera
                // constructor.
                if(cameraIdsToAdd == null || cameraIdsToAdd.Contains(camId) == true)
                {
                    CT_MeasuresCamera measuresCamera = new CT_MeasuresCamera(listNOCMesuresCam[i], mesTypeToAdd, laneIdsToAdd);
                    _measuresByCamera.Add(measuresCamera);
                }
            }
        }
        #endregion

        /// <summary>
        /// function to add mesure camera
        /// </summary>
        /// <param name="measures"></param>
        public void AddMeasuresCamera(CT_MeasuresCamera measures)
        {
            // Inserts before the first camera with a higher id, which keeps the order ascending if
            // it already was: with ids 3 and 7, adding 5 gives 3, 5, 7. An equal id goes after the
            // existing entries, and duplicates are not rejected.
            for (int i = 0; i < _measuresByCamera.Count; i++)
            {
                if (measures.cameraId < _measuresByCamera[i].cameraId)
                {
                    _measuresByCamera.Insert(i, measures);
                    return;
                }
            }
            _measuresByCamera.Add(measures);
        }
        /// <summary>
        /// function of existance of camera
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        public bool ExistMeasuresCamera(int cameraId)
        {
            // Stops at the first entry whose camera id matches.
            for (int i = 0; i < _measuresByCamera.Count; i++)
            {
                if (_measuresByCamera[i].cameraId == cameraId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// function to get measure camera
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        public CT_MeasuresCamera GetMeasuresCamera(int cameraId)
        {
            for (int i = 0; i < _measuresByCamera.Count; i++)
            {
                if (_measuresByCamera[i].cameraId == cameraId)
                {
                    // Returns the stored object itself, so changes made to it show up in this
                    // collection.
                    return _measuresByCamera[i];
                }
            }
            return null;
        }

        /// <summary>
        /// function to convert to a WCF IP Calim format
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            XmlDocument nDocument = new XmlDocument();
            nDocument.LoadXml("<CListMesuresMCam></CListMesuresMCam>");
            // Written only when the period is known, so a collection built without a period
            // produces XML that the constructors read back with -1.
            if (periodMSec >= 0) xml.AddAtributeToDocument(nDocument, xml.XML_ATTR_Create(nDocument, "periodMSec", periodMSec));
            // ToLongTimeString depends on the current culture and drops the date.
            xml.AddAtributeToDocument(nDocument, xml.XML_ATTR_Create(nDocument, "time", measureTime.ToLongTimeString()));
            for (int i = 0; i < _measuresByCamera.Count; i++)
            {
                xml.AddNodeToDocument(nDocument, _measuresByCamera[i].ToXmlNode(nDocument));
            }
            return nDocument.InnerXml;
        }
        /// <summary>
        /// function to clone the class
        /// </summary>
        /// <returns></returns>
        public CT_MeasuresMCamera GetCopy()
        {
            try
            {
                // The copy is shallow: it gets its own list, but both lists hold the same
                // per-camera objects.
                CT_MeasuresMCamera mesCpy = new CT_MeasuresMCamera(measureTime);
                mesCpy.periodMSec = periodMSec;
                for (int i = 0; i < measuresByCamera.Count; i++)
                {
                    mesCpy.measuresByCamera.Add(measuresByCamera[i]);
                }
                return mesCpy;
            }
            catch
            {
                // Any exception during the copy gives null, so callers must check for it.
                return null;
            }
        }

        /// <summary>
        /// Permet de récupéré pour une cameras les congestions des voies détaillés
        /// il se peut qu'une cameras ait les info de la voie dans laquelle il y a une congestions pour le moment pas de desc
        /// </summary>
        /// <param name="camId"></param>
        /// <returns></returns>
        public int GetCongestionOnCam(int camId)
        {
            #region exemple of congestion xml
            //<CListMesuresMCam period="30000" time="17:53:40">
            //  <C_ mesures>
            //      <mesures>
            //          <mes Ralvero.Los="0" ValueMn="0" Sd="0" />
            //      </mesures>
            //      <lValues>
            //          <l id="1" vitMn="0" />
            //          <l id="2" vitMn="0" />
            //          <l id="3" vitMn="0" />
            //      </lValues>
            //      <cId>206</cId>
            //  </C_ mesures>
            //</CListMesuresMCam>
            #endregion

            int val = 0;
            foreach (CT_MeasuresCamera cam in this._measuresByCamera)
            {
                if (cam.cameraId == camId)
                {
                    for (int i = 0; i < cam.measures.Count; i++)
                    {
                        // The type is matched through ToString, with case, against the congestion
                        // code. The result is 1 if any congestion measure with value 1 exists on
                        // any entry with that camera id, and 0 otherwise, including when the
                        // camera is absent.
                        if (cam.measures[i].measureType.ToString() == CT_MeasureType.TypeMeasure_TrafficCongestion && cam.measures[i].value == 1)
                        {
                            val = 1;
                        }
                    }
                }
            }

            return val;
        }
        public override string ToString()
        {
            // Builds a comma-separated list of camera ids in list order, for example "3,5,7". An
            // empty list gives an empty string.
            if (_measuresByCamera == null) return "No Cameras";
            string strRet = "";
            foreach (CT_MeasuresCamera cam in this._measuresByCamera)
            {
                if (strRet == "")
                    strRet = cam.cameraId.ToString();
                else
                    strRet += "," + cam.cameraId.ToString();
            }
            return strRet;
        }
    }
}
