/*
 * TCP server interface settings: the listening port, sync and resend timings, log retention,
 * switches for each kind of message, and allowed incident, measure and IP lists. The constructor
 * sets every default. TcpSvrSettingsFromXmlStr falls back to those defaults on null, empty or
 * invalid XML. ==, != and Equals compare the XML text from ToXmlString, so a difference in any
 * public field or list makes two instances unequal.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Types.Imp.Measure;
using static Ralvero.Core.Types.Aid;

namespace Ralvero.Core.Types.Settings.Interface.TcpSrvSettings
{
    /// <summary>
    /// All settings are public fields, so XmlSerializer writes each one as an element named after
    /// the field.
    /// </summary>
    [Serializable]
    public class TcpSrvSettings
    {
        public bool useStrictMode;
        public bool isMeasureFormatV5;
        public int portNumber;
        public int sendingSynSec;
        public int timeWithoutSynSec;
        public int timeResendSec;
        public int logDurationInDays;      
        public int maxUserRecLengthSec;  
        public int visibLaneId;

        public bool useMeasureUnit;
        public bool logTcpMessageActivation;
        public bool measures;
        public bool useAckConfirmation;
        public bool sendPathSequence;
        public bool sendAlarmPosition;
        public bool stopToStopF;

        public bool useIpInSeqMsg;

        /// <summary>
        /// These flags enable or disable each kind of message. The constructor turns on all of them
        /// except ncs, sendFilteredIncident, stopToStopF, useIpInSeqMsg, logTcpMessageActivation,
        /// useMeasureUnit and measures.
        /// </summary>
        public bool cameraError;
        public bool incidentBegin;
        public bool incidentEnd;
        public bool webServiceConnected;
        public bool webServiceDisconnected;
        public bool sequenceAvailable;
        public bool sequenceDeleted;
        public bool freeSpaceDiskCritical;
        public bool cameraWithAlarmInihibition ;
        public bool serverError;
        public bool trafficCongestion;
        public bool daiActiveForCamera;
        public bool camerasWithAllAlarmlaneInhibited;
        public bool inhibitedAlarmsOnASpecificCamera;
        public bool ncs;
        public bool sendFilteredIncident;

        /// <summary>
        /// All three lists start empty in the constructor rather than null.
        /// </summary>
        public List <IncType> listAllowedIncident;
        public List <CT_MeasureType> listAllowedMeasure;
        public List<string> listAllowedIp;


        public TcpSrvSettings()
        {
            // Default values: port 33000, sendingSynSec 10, timeWithoutSynSec 60, timeResendSec
            // 10, logDurationInDays 2, maxUserRecLengthSec 60 and visibLaneId 100.
            this.visibLaneId = 100;
            this.maxUserRecLengthSec = 60;
            useStrictMode = true;
            portNumber = 33000;
            sendingSynSec = 10;
            timeWithoutSynSec = 60;
            timeResendSec = 10;
            logDurationInDays = 2;
          
            useIpInSeqMsg = false;
            logTcpMessageActivation = false;
            useMeasureUnit = false;
            measures = false;
            isMeasureFormatV5 = true;
            useAckConfirmation = true;
            sendPathSequence = true;
            sendAlarmPosition = true;
            stopToStopF = false;
            cameraError = true;
            incidentBegin = true;
            incidentEnd = true;
            webServiceConnected = true;
            webServiceDisconnected = true;
            sequenceAvailable = true;
            sequenceDeleted = true;
            freeSpaceDiskCritical = true;
            cameraWithAlarmInihibition = true;
            serverError = true;
            trafficCongestion = true;
            daiActiveForCamera = true;
            camerasWithAllAlarmlaneInhibited = true;
            inhibitedAlarmsOnASpecificCamera = true;
            ncs = false;
            sendFilteredIncident = false;

            listAllowedIncident = new List<IncType>();
            listAllowedMeasure = new List<CT_MeasureType>();
            listAllowedIp = new List<string>();

        }  

        public static TcpSrvSettings TcpSvrSettingsFromXmlStr(string xmlSettings)
        {
            // A null or empty string and any deserialization exception both give a default
            // instance.
            try
            {
                if ((xmlSettings == null ) || (xmlSettings == ""))
                {
                    return (new TcpSrvSettings());
                }

                XmlSerializer ser = new XmlSerializer(typeof(Settings.Interface.TcpSrvSettings.TcpSrvSettings));
                StringReader sr = new StringReader(xmlSettings);
                return ((TcpSrvSettings)ser.Deserialize(sr));
            }
            catch
            {
                return (new TcpSrvSettings());
            }
        }

        public string ToXmlString()
        {
            // The comparison operators and Equals compare this output.
            StringWriter sww = new StringWriter();
            XmlSerializer writer =
                new XmlSerializer(this.GetType());
            writer.Serialize(sww, this);
            return sww.ToString();
        }

        public static bool operator ==(TcpSrvSettings a, TcpSrvSettings b)
        {
            // The casts to object make these checks reference comparisons, so they do not call
            // this operator again. Two nulls are equal and one null is unequal. Otherwise the XML
            // texts decide.
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;

            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(TcpSrvSettings a, TcpSrvSettings b)
        {
            // Gives the opposite result of == in each case.
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            return (a.ToXmlString() != b.ToXmlString());
        }

        public override bool Equals(object obj)
        {
            try
            {
                // Null and DBNull give false. Any other type throws at the cast, and the catch
                // returns false.
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                    return false;

               return (this.ToXmlString ()== ((TcpSrvSettings)obj).ToXmlString());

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

    }

}
