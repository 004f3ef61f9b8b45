/*
 * Holds incident data types and their helpers: pixel and percent bounding boxes, a display record
 * for one incident in a list, and a fuller incident with filter state. Both box types and
 * IncidentEx become XML text through XmlSerializer over their public members, and FromXmlStr
 * reverses that, returning a default instance for null or empty input. Box equality compares those
 * XML strings, so two boxes are equal when every serialized value matches. IncidentEx equality
 * uses only incidentId. IncidentFileRec builds its display text from the type, timestamps, lane
 * and filter state, and shows an open end as "?".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Controls.Languages.Type;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Xml;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// Pixel rectangle of an incident. Its edges are public fields, so XmlSerializer writes them
	/// and equality can compare them.
	/// </summary>
	[Serializable]
    public class BoundingBox
	{
        public int Left = 0;
        public int Right = 0;
        public int Top = 0;
        public int Bottom = 0;

        /// <summary>
        /// Returns Right minus Left when both are non-negative, else 0. If Right is below Left the
        /// result is negative: Left 50 and Right 20 give -30.
        /// </summary>
        public int Width
        {
            get
            {
                if (Left >= 0 && Right >= 0)
                    return (Right - Left);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Follows the same rule as Width on the vertical edges: Top 10 and Bottom 40 give 30, and
        /// any negative edge gives 0.
        /// </summary>
        public int Height
        {
            get
            {
                if (Top >= 0 && Bottom >= 0)
                    return (Bottom - Top);
                else
                    return 0;
            }
        }

		public BoundingBox()
		{
		}

        /// <summary>
        /// Each axis is scaled only when its target size is positive and its source size is
        /// non-zero, and a skipped axis keeps both of its edges at 0. bBox is read only inside
        /// those branches. The product is computed in int before the division.
        /// </summary>
        public BoundingBox(BoundingBox bBox, int orgImgWidth, int orgImgHeight, int imgWidth, int imgHeight)
        {
            if (imgWidth > 0 && orgImgWidth != 0)
            {
                // Rescales edges from the original image size to the target size with integer
                // division, rounding down. For example, Left 320 in a 640-wide original becomes
                // 160 at width 320. When a target dimension is zero or less, that telvonex stays at 0.
                Left = (imgWidth * bBox.Left) / orgImgWidth;
                Right = (imgWidth * bBox.Right) / orgImgWidth;
            }
            // The vertical axis scales on its own. For example, Top 120 in a 480-high original
            // becomes 60 at height 240.
            if (imgHeight > 0 && orgImgHeight != 0)
            {
                Top = (imgHeight * bBox.Top) / orgImgHeight;
                Bottom = (imgHeight * bBox.Bottom) / orgImgHeight;
            }
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal; otherwise the XML forms are compared. The
        /// casts to object keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(BoundingBox a, BoundingBox b)
        {
            if ((object)a != null && (object)b == null) return false;
            else if ((object)a == null && (object)b != null) return false;
            //Si a et b sont nul
            else if ((object)a == null && (object)b == null) return true;

            return a.MyEquals(b);
        }

        /// <summary>
        /// Mirrors ==, with each case's result inverted.
        /// </summary>
        public static bool operator !=(BoundingBox a, BoundingBox b)
        {
            if ((object)a != null && (object)b == null) return true;
            else if ((object)a == null && (object)b != null) return true;
            //Si a et b sont nul
            else if ((object)a == null && (object)b == null) return false;

            return !a.MyEquals(b);
        }


        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }


        /// <summary>
        /// Null and DBNull give false. An argument of another type makes the cast throw, which is
        /// caught and also gives false. Otherwise both boxes are serialized and the texts compared,
        /// so a difference in any edge makes them unequal.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                return ToXmlString() == (((BoundingBox)obj)).ToXmlString();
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

        /// <summary>
        /// Serializes the runtime type, so a derived instance writes its own XML. Each call builds
        /// a new XmlSerializer.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(this.GetType());
            xs.Serialize(sw, this);

            return sw.ToString();
        }

        /// <summary>
        /// Null or empty input gives a box with every edge at 0. Any other text is parsed by
        /// XmlSerializer, which throws on malformed XML.
        /// </summary>
        public static BoundingBox FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
                return new BoundingBox();     

            XmlSerializer xs = new XmlSerializer(typeof(BoundingBox));
            StringReader sr = new StringReader(xmlStr);

            return (BoundingBox)xs.Deserialize(sr);
        }
    }

    /// <summary>
    /// Same rectangle shape as BoundingBox, but each edge is a whole percentage of the image size,
    /// built from a pixel box.
    /// </summary>
    public class BoundingBoxPc
    {
        public int Left = 0;
        public int Right = 0;
        public int Top = 0;
        public int Bottom = 0;

        public int Width
        {
            get
            {
                if (Left >= 0 && Right >= 0)
                    return (Right - Left);
                else
                    return 0;
            }
        }

        public int Height
        {
            get
            {
                if (Top >= 0 && Bottom >= 0)
                    return (Bottom - Top);
                else
                    return 0;
            }
        }

        public BoundingBoxPc()
        {
        }

        /// <summary>
        /// Left and Right are divided by imgWidth, and Top and Bottom by imgHeight. A value goes
        /// past 100 only when that edge lies beyond the image.
        /// </summary>
        public BoundingBoxPc(BoundingBox bBox, int imgWidth, int imgHeight)
        {
            if (imgWidth > 0)
            {
                // Converts pixels to a whole percent of the image size, truncated. For example,
                // Left 160 in a 640-wide image gives 25. A zero or negative size leaves that telvonex
                // at 0.
                Left = (100 * bBox.Left) / imgWidth;
                Right = (100 * bBox.Right) / imgWidth;
            }
            // Vertical example: Bottom 240 in a 480-high image gives 50.
            if (imgHeight > 0)
            {
                Top = (100 * bBox.Top) / imgHeight;
                Bottom = (100 * bBox.Bottom) / imgHeight;
            }
        }

        /// <summary>
        /// Handles nulls as BoundingBox == does and compares XML when both boxes are non-null.
        /// </summary>
        public static bool operator ==(BoundingBoxPc a, BoundingBoxPc b)
        {
            if ((object)a != null && (object)b == null) return false;
            else if ((object)a == null && (object)b != null) return false;
            //Si a et b sont nul
            else if ((object)a == null && (object)b == null) return true;

            return a.MyEquals(b);
        }

        public static bool operator !=(BoundingBoxPc a, BoundingBoxPc b)
        {
            if ((object)a != null && (object)b == null) return true;
            else if ((object)a == null && (object)b != null) return true;
            //Si a et b sont nul
            else if ((object)a == null && (object)b == null) return false;

            return !a.MyEquals(b);
        }


        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }


        /// <summary>
        /// A BoundingBox argument fails the cast and yields false, even when its numbers match.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                return ToXmlString() == (((BoundingBoxPc)obj)).ToXmlString();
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

        public string ToXmlString()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(this.GetType());
            xs.Serialize(sw, this);

            return sw.ToString();
        }

        /// <summary>
        /// Null or empty input gives a zero box; any other text is deserialized from the form
        /// ToXmlString writes.
        /// </summary>
        public static BoundingBoxPc FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
                return new BoundingBoxPc();

            XmlSerializer xs = new XmlSerializer(typeof(BoundingBoxPc));
            StringReader sr = new StringReader(xmlStr);

            return (BoundingBoxPc)xs.Deserialize(sr);
        }
    }

    /// <summary>
    /// One incident as listed from a file, with timing, lane, arrow position, filter state and
    /// boxes. ToString and ToStringOnlyInc turn it into display text.
    /// </summary>
    public class IncidentFileRec
    {
        /// <summary>
        /// Supplies the localized lane label that ToString uses.
        /// </summary>
        private Languages _languages = new Languages();

        public int cameraId;
        public int laneId { get; set; }
        public int incArrowY { get; set; }
        public int incArrowX { get; set; }
        public Aid.IncType incType { get; set; }
        public DateTime startEvt;
        public DateTime startInc;
        public DateTime stopInc;
        public int offsetStartEvtSec { get; set; }
        public int offsetStartIncSec { get; set; }
        public int offsetStopIncSec { get; set; }

        /// <summary>
        /// Defaults to an approved filter with an empty name, and both constructors replace it.
        /// </summary>
        public Aid.IncFilter incFilter = Aid.IncFilter.Approved("");
        public Ralvero.Core.Types.Mask.Direction direction = Ralvero.Core.Types.Mask.Direction.NA();
        public List<BoundingBox> BoundingBoxes = new List<BoundingBox>();
        public int imgWidth = 0;
        public int imgHeight = 0;

        /// <summary>
        /// True when stopInc equals startInc or is DateTime.MinValue. The IncidentsEx2 constructor
        /// stores a MinValue stop as startInc, and OnGoing reads either form as still running.
        /// </summary>
        public bool OnGoing
        {
            get { return stopInc == startInc || stopInc == DateTime.MinValue; }
        }
        /// <summary>
        /// When true, ToString appends the filter text even for approved incidents.
        /// </summary>
        public bool ShowFilteredProperties = false;

        /// <summary>
        /// A null boundingBoxes argument keeps the empty list from the field initializer. A
        /// non-null list is stored by reference.
        /// </summary>
        public IncidentFileRec(int cameraId, int laneId, Aid.IncType incType,
            DateTime startEvt, DateTime startInc, DateTime stopInc,
            Aid.IncFilter incFilter, 
            int incArrowX, int incArrowY,
            Ralvero.Core.Types.Mask.Direction direction,
            List<BoundingBox> boundingBoxes,
            int imgWidth, int imgHeight)
        {
            this.cameraId = cameraId;
            this.laneId = laneId;
            this.incArrowX = incArrowX;
            this.incArrowY = incArrowY;
            this.direction = direction;
            if (boundingBoxes != null)
                BoundingBoxes = boundingBoxes;
            this.imgWidth = imgWidth;
            this.imgHeight = imgHeight;

            this.incType = incType;
            this.startEvt = startEvt;
            this.startInc = startInc;
            this.stopInc = stopInc;
            this.incFilter = incFilter;
        }

        /// <summary>
        /// Copies from IncidentsEx2, and a missing stop time becomes startInc so that OnGoing
        /// reports true.
        /// </summary>
        public IncidentFileRec(IncidentsEx2 incident)
        {
            cameraId = incident.CameraId;
            laneId = incident.LaneId;
            incArrowX = incident.IncX;
            incArrowY = incident.IncY;
            direction = incident.Direction;
            if (incident.BoundingBoxes != null)
                BoundingBoxes = incident.BoundingBoxes;
            imgWidth = incident.ImgWidth;
            imgHeight = incident.ImgHeight;

            incType = incident.IncType;
            startEvt = incident.StartEvt;
            startInc = incident.StartInc;
            if (incident.StopInc == DateTime.MinValue)
                stopInc = incident.StartInc;
            else
                stopInc = incident.StopInc;
            incFilter = incident.FilteredState;
        }


        /// <summary>
        /// Formats "type startEvt / startInc - stopInc", with "?" in place of the stop time while
        /// ongoing. The filter text is appended when the incident is not approved or when
        /// ShowFilteredProperties is set.
        /// </summary>
        public override string ToString()
        {
            string strFiltered = "";
            if (incFilter.IsApproved() == false || ShowFilteredProperties == true)
                strFiltered = " - " + incFilter.ToString();

            // Lane 100 or a negative lane gets no lane prefix. Any other lane is prefixed with the
            // localized label, the number and a comma; lane 2 gives the label, " 2, " and then the
            // type.
            if (laneId == 100 || laneId < 0)
            {
                if (OnGoing)
                    return incType.ToLanguageString() + " " + startEvt.ToLongTimeString() + " / " + startInc.ToLongTimeString() + " - ?" + strFiltered; 
                else
                    return incType.ToLanguageString() + " " + startEvt.ToLongTimeString() + " / " 
                        + startInc.ToLongTimeString() + " - " + stopInc.ToLongTimeString() + strFiltered;
            }
            else
            {
                if (OnGoing)
                    return _languages.@global.generalStrings.GetString_GLOBAL_STRING_LANE_ID() + " " + laneId.ToString() + ", " + incType.ToLanguageString() + " " + startEvt.ToLongTimeString() + " / " + startInc.ToLongTimeString() + " - ?" + strFiltered; 
                else
                    return _languages.@global.generalStrings.GetString_GLOBAL_STRING_LANE_ID() + " " + laneId.ToString() + ", " + incType.ToLanguageString() + " " + startEvt.ToLongTimeString() + " / " 
                        + startInc.ToLongTimeString() + " - " 
                        + stopInc.ToLongTimeString() + strFiltered;
            }
        }

        /// <summary>
        /// With showOnlyIncTimeStamps true, returns the type with startInc and stopInc and drops
        /// the event time and filter text. When stopInc equals startEvt, only the type and startInc
        /// are returned. With it false, returns ToString().
        /// </summary>
        public string ToStringOnlyInc(bool showOnlyIncTimeStamps)
        {
            var str = "";
            if (showOnlyIncTimeStamps)
            {
                if (stopInc != startEvt)
                {
                    str = incType.ToLanguageString()
                        + " " + startInc.ToLongTimeString()
                        + " - " + stopInc.ToLongTimeString();
                }
                else
                {
                    str = incType.ToLanguageString()
                        + " " + startInc.ToLongTimeString();
                }
            }
            else
                str = this.ToString();

            return str;
        }
    }

    /// <summary>
    /// Incident with camera and location details, timing, image position, type, filter state and
    /// notes. Its public fields carry its XML form.
    /// </summary>
    public class IncidentEx
    {
        public Images imageContext;
        public Aid.IncInfo incInfo;
        public Aid.IncType ackInctype;
        public EqtType eqtType;
        public EqtModel eqtModel;
        /// <summary>
        /// -1 marks an unset id, and equality compares only this field.
        /// </summary>
        public int incidentId= -1;
        public int monitorId = -1;
        public string cameraName = "";
        public int cameraId = -1;
        public int laneId = -1;
        public string routeName = "";
        public string computerIp = "";
        public string computerName = "";
        public string presetName = "";
        public int metricPoint = -1;
        /// <summary>
        /// Exposed through IsFinished and true by default.
        /// </summary>
        public bool incFinished = true;

        public DateTime evtTime = DateTime.MinValue;
        public DateTime startTime = DateTime.MinValue;
        public DateTime endTime = DateTime.MinValue;

        public string seqName = "";
        public string seqPath = "";
        public string ackComputerList = "";
        public string ackUserList = "";
        public int incPosM = -1;
        public int incLig = -1;
        public int incCol = -1;
        public int imgWidth = -1;
        public int imgHeight = -1;
        /// <summary>
        /// Row as a truncated percent of imgHeight, or -1 when the row or the height is unset. For
        /// example, row 120 at height 480 gives 25.
        /// </summary>
        public int incLigPc
        {
            get
            {
                if (incLig >= 0 && imgHeight > 0)
                    return (100 * incLig) / imgHeight;
                else
                    return -1;
            }
        }
        /// <summary>
        /// Column as a percent of imgWidth under the same rules; column 160 at width 640 gives 25.
        /// </summary>
        public int incColPc
        {
            get
            {
                if (incCol >= 0 && imgWidth > 0)
                    return (100 * incCol) / imgWidth;
                else
                    return -1;
            }
        }


        /// <summary>
        /// Starts as the catch-all type and category with an empty filter until set.
        /// </summary>
        public Aid.IncType type = Aid.IncType.ALL();
        public Aid.IncCategory category = Aid.IncCategory.ALL();
        public Aid.IncFilter filter = Aid.IncFilter.Empty();
        public string filteredBySequenceName = "";
        public string comments = "";
        public string notes = "";

        public int filteredById = -1;

        #region Properties

        public int IncidentID
        {
            get { return incidentId; }
        }

        public int CameraID
        {
            get { return cameraId; }
        }

        public string RouteName
        {
            get { return routeName; }
        }

        public int MetricPoint
        {
            get { return metricPoint; }
        }

        public int LaneId
        {
            get { return laneId; }
        }

        /// <summary>
        /// Uses the current culture's long time pattern, so an unset MinValue shows as midnight.
        /// </summary>
        public string StartTime
        {
            get { return startTime.ToLongTimeString(); }
        }

        public string EndTime
        {
            get { return endTime.ToLongTimeString(); }
        }

        public string IncidentType
        {
            get { return type._incType.ToString(); }
        }

        /// <summary>
        /// Maps the filter kind to a fixed English label. INCFILTER_COUNT gives "NULL", and any
        /// value other than the three named ones gives "Redundancy".
        /// </summary>
        public string FilteredState
        { 
            get
            {
                switch (filter._incFilter)
                {
                    case Aid.IncFilter.INCFILTER.AidFilter:
                        return "Filtered";
                    case Aid.IncFilter.INCFILTER.Approved:
                        return "Approved";
                    case Aid.IncFilter.INCFILTER.INCFILTER_COUNT:
                        return "NULL";
                    default:
                        return "Redundancy";
                }
            }
        }
                
        public string FilteredByName
        {
            get { return filter._filterName; }
        }

        /// <summary>
        /// Set by SetToApproved and SetToFiltered and cleared by SetToEmpty. Their finally blocks
        /// change it even if building the filter throws.
        /// </summary>
        private bool _processed;

        public bool Processed
        {
            get { return _processed; }
        }

        public bool IsFinished
        {
            get { return incFinished; }
        }

        /// <summary>
        /// Replaces the filter with an approved one named filterName and marks the incident
        /// processed.
        /// </summary>
        public void SetToApproved(string filterName)
        {
            try
            {
                filter = Aid.IncFilter.Approved(filterName);
            }
            catch { }
            finally
            {
                _processed = true;
            }
        }

        public void SetToFiltered(string filterName)
        {
            try
            {
                filter = Aid.IncFilter.AidFilter(filterName);
            }
            catch{}
            finally
            {
                _processed = true;
            }
        }

        /// <summary>
        /// Resets the filter to empty and marks the incident unprocessed.
        /// </summary>
        public void SetToEmpty()
        {
            try
            {
                filter = Aid.IncFilter.Empty();
            }
            catch{}
            finally
            {
                _processed = false;
            }
        }
        #endregion

        #region Constructors
        public IncidentEx(){}

        /// <summary>
        /// Sets only the four ids; every other field keeps its default.
        /// </summary>
        public IncidentEx(int incidentId, int cameraId, int laneId, int monitorId)
        {
            try
            {
                this.incidentId = incidentId;
                this.cameraId = cameraId;
                this.laneId = laneId;
                this.monitorId = monitorId;
            }
            catch { }
        }
        #endregion

        #region Operators
        /// <summary>
        /// Null-aware and based on incidentId alone, so two incidents with the same id are equal
        /// whatever their other fields.
        /// </summary>
        public static bool operator ==(IncidentEx a, IncidentEx b)
        {
            if ((object)a != null && (object)b == null) return false;
            else if ((object)a == null && (object)b != null) return false;
            //Si a et b sont nul
            else if ((object)a == null && (object)b == null) return true;

            return (a.incidentId == b.incidentId);
        }

        public static bool operator !=(IncidentEx a, IncidentEx b)
        {
            if ((object)a != null && (object)b == null) return true;
            else if ((object)a == null && (object)b != null) return true;
            //Si a et b sont nul
            else if ((object)a == null && (object)b == null) return false;

            return !(a.incidentId == b.incidentId);
        }


        /// <summary>
        /// A null argument or one of another type makes the cast or member access throw, which is
        /// caught and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return ((this.incidentId == ((IncidentEx)obj).incidentId) ? true : false);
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

        /// <summary>
        /// Shows the id and the type; id 42 gives "42 - " followed by the type text.
        /// </summary>
        public override string ToString()
        {
            return incidentId.ToString() + " - " + type.ToString();
        }
        #endregion

        #region Serialisation des classes

        /// <summary>
        /// XmlSerializer skips read-only properties such as IncidentID and Processed, so the public
        /// fields carry the data and _processed is not written.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(this.GetType());
            xs.Serialize(sw, this);

            return sw.ToString();
        }

        /// <summary>
        /// Null or empty input gives a default incident with id -1. Parsed text leaves Processed
        /// false because that flag is never stored.
        /// </summary>
        public static IncidentEx FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
                return new IncidentEx();

            XmlSerializer xs = new XmlSerializer(typeof(IncidentEx));
            StringReader sr = new StringReader(xmlStr);

            return (IncidentEx)xs.Deserialize(sr);
        }
        #endregion
    }
}
