/*
 * Wraps two camera protocol back ends, HttpXCamV2 and HttpXCamV21, behind one instance whose
 * _protocolVersion picks which static back-end method each call runs. The version is set by the
 * string constructor or SetXCamProtocol, or probed by GetIpCameraInfoG, which also re-probes once
 * 360 seconds have passed; the other methods only read it, so with NotDefined they return their
 * defaults without reaching a camera. Most operations catch any exception, log a warning with the
 * method name and address, and return false, null or DateTime.MinValue. The static helpers serve a
 * request console: they list protocols and commands, build examples, and classify raw responses
 * for SendCustomRequest to raise through OnLog.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Ralvero.Core.Syst;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Syst.Base;
using Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Business.Data;
using Ralvero.Core.Types.Observations;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Equipment.EqtInfoState;
using Ralvero.Core.Types.Streams;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using Ralvero.Core.Types.Syst.Exceptions.Device;
using Ralvero.Core.Types.Syst.Exceptions.Network;
using Ralvero.Core.Types.Syst.Exceptions.Xml;
using Ralvero.Core.Types.Syst.Exceptions.Image;
using Ralvero.Core.Types.Syst.Exceptions.Cfg;
using Ralvero.Core.Types.Syst.Exceptions.Working;
using System.Net.NetworkInformation;

using System.Security.Policy;
using System.Security.Principal;

namespace Ralvero.Core.Http.XCam
{
    //
    // Classe implémentant la classe générale d'accès et IHM ayant un access par web
    // Son utilisation est son polymorphysme en fonction du protocole ( Voir la classe PROTOCOL )
    //
    public class HttpXCam
    {
        /// <summary>
        /// Minimum gap between two automatic protocol probes in CheckProtocolVersion: 360 seconds,
        /// which is six minutes.
        /// </summary>
        private const int PeriodProtocolCheckSec = 360; //sec
        /// <summary>
        /// Set at construction, so the first periodic re-probe can happen only 360 s after the
        /// object is created; GetIpCameraInfoG still probes at once while the version is
        /// NotDefined.
        /// </summary>
        private DateTime _lastProtocolCheckDt = DateTime.UtcNow;

        /// <summary>
        /// Selects the back end for every dispatching method; NotDefined or XCamV1 makes them skip
        /// the camera and return their default value. Written only by the string constructor,
        /// SetXCamProtocol, CheckProtocolVersion and GetIpCameraInfoG.
        /// </summary>
        private PROTOCOL _protocolVersion = PROTOCOL.NotDefined;
        /// <summary>
        /// Read-only to callers; to change the version they use SetXCamProtocol or let
        /// GetIpCameraInfoG probe the camera.
        /// </summary>
        public PROTOCOL ProtocolVersion { get { return _protocolVersion; } }

        /// <summary>
        /// Timeout in milliseconds handed to the HttpXCamV21 calls that accept one; it stays -1
        /// unless the int constructor sets it. GetConfig, GetLogFile, GetBugReport, getStatus and
        /// the protocol probe pass -1 directly, so this value does not reach them.
        /// </summary>
        private int _timeOutMSec = -1;

        /// <summary>
        /// Raised only by SendCustomRequest, once before the request and once with the classified
        /// response; with no subscriber neither message is built.
        /// </summary>
        public event OnLogHandler OnLog;
        /// <summary>
        /// The handler receives a HttpLogMsg whose Type is "SEND", "RECEIVE" or "ERROR", filled by
        /// SendCustomRequest or getLogFromHtmlReponse.
        /// </summary>
        public delegate void OnLogHandler(HttpXCamProtocol.HttpLogMsg httpLog);
		
        /// <summary>
        /// Members have fixed numbers, but every conversion from text in this class compares
        /// against the member name from ToString, so renaming a member changes which strings are
        /// accepted. No parser or probe here ever selects XCamV1; it appears only as a listed name
        /// and in SetConfig.
        /// </summary>
        public enum PROTOCOL
        {
            XCamV1 = 0,
            XCamV2 = 1,
            XCamV21R2E3 = 2, // V2 avec reconnaissance gestion E3 ( à utiliser par défaut )
            NotDefined = 3
        }
        /// <summary>
        /// Keeps the timeout for later HttpXCamV21 calls; the protocol stays NotDefined until it is
        /// set or probed.
        /// </summary>
        public HttpXCam(int timeOutMsec)
        {
            _timeOutMSec = timeOutMsec;
        }
        /// <summary>
        /// Leaves the timeout at -1 and the protocol NotDefined, so a protocol must be set or
        /// probed before the dispatching methods reach a camera.
        /// </summary>
        public HttpXCam()
        {
        }
        /// <summary>
        /// Accepts only the exact, case-sensitive names "XCamV21R2E3" and "XCamV2"; any other text,
        /// including "XCamV1" or "NotDefined", leaves the protocol NotDefined and the timeout at
        /// -1.
        /// </summary>
        public HttpXCam(string protocol)
        {
            if (protocol == PROTOCOL.XCamV21R2E3.ToString())
            {
                _protocolVersion = PROTOCOL.XCamV21R2E3;
            }
            else if (protocol == PROTOCOL.XCamV2.ToString())
            {
                _protocolVersion = PROTOCOL.XCamV2;
            }

        }
        //
        // Récupère la version du protocole XCAM
        //
        public PROTOCOL GetXCamProtocol(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            // The local starts as NotDefined but both branches overwrite it, so this method only
            // ever returns XCamV2 or XCamV21R2E3.
            PROTOCOL protocol = PROTOCOL.NotDefined;

            // A non-null answer to the V2 information request marks a V2 camera; any null answer,
            // whatever its cause, is taken as XCamV21R2E3. Exceptions from GetInfo are not caught
            // here and reach the caller.
            HttpXCamV2.Information info = HttpXCamV2.GetInfo(ip, port, user, pwd, timeOutMSec);
            if (info != null)
                protocol = PROTOCOL.XCamV2;
            else
                protocol = PROTOCOL.XCamV21R2E3;

            return protocol;
        }

        //
        // Get Info de façon générique pour les IHM
        //
        public EqtInfoState.InfoGeneric GetIpCameraInfoG(string ip, int port, string user, string pwd, int cameraId)
        {
            try
            {
                EqtInfoState.InfoGeneric info = null;

                // May re-probe and overwrite the stored version, even one set explicitly, once the
                // period has passed. Example: created with "XCamV2" at t = 0 s and called at t =
                // 400 s, 400 > 360 so the camera is probed, the version may become XCamV21R2E3,
                // and the next probe waits until t = 760 s.
                CheckProtocolVersion(ip, port, user, pwd);

                // Covers calls made before the period expires; after this block the version can
                // only be XCamV2 or XCamV21R2E3, because the probe never returns NotDefined.
                if (_protocolVersion == PROTOCOL.NotDefined)
                {
                    _protocolVersion = GetXCamProtocol(ip, port, user, pwd, -1);
                }

                // Each back end builds the generic info through its own protocol, so both versions
                // return the same InfoGeneric type to the screens.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    info = HttpXCamV2.GetIpCameraInfoG(ip, port, user, pwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    info = HttpXCamV21.GetIpCameraInfoG(ip, port, user, pwd);
                }

                return info;
            }
            catch (Exception exc)
            {
                // The catch also covers probe failures, so a throwing probe leaves the caller with
                // null and the rest of the call skipped.
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetIpCameraInfoG : " + exc.Message);

                return null;
            }
        }

        //
        // Récupère les infos VideoInput
        //
        public EqtInfoState.EncoderVideoInput GetVideoInput(bool edge)
        {
            try
            {
                // Builds a fixed description from the argument alone, without contacting a camera
                // or reading _protocolVersion; the 1 is passed to the EncoderVideoInput
                // constructor as is.
                EqtInfoState.EncoderVideoInput encoderVideoInput = new EqtInfoState.EncoderVideoInput(1);

                encoderVideoInput.cameraCapabilities.tele = false;  // les camera old MSW n'ont plus de tele
                encoderVideoInput.name = "1";


                // With edge set, the H264 over RTSP encoder is added first, so the list holds H264
                // then MJPEG; without it only the MJPEG over HTTP encoder is present. Both
                // encoders use the same "/Live" path.
                if (edge)
                {
                    EqtInfoState.EncoderVideoInput.Encoder encoder = new EqtInfoState.EncoderVideoInput.Encoder(StreamCodec.H264(), StreamProtocol.RTSP(), "/Live");
                    encoderVideoInput.encoders.Add(encoder);
                }

                EqtInfoState.EncoderVideoInput.Encoder encoder2 = new EqtInfoState.EncoderVideoInput.Encoder(StreamCodec.MJPEG(), StreamProtocol.HTTP(), "/Live");
                encoderVideoInput.encoders.Add(encoder2);

                return encoderVideoInput;
            }
            catch (Exception exc)
            {
                // Logged with an empty address because this method takes none.
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, "", "GetVideoInput : " + exc.Message);

                return null;
            }
        }

        //
        // Crée une souscription
        //
        public bool Subscription(string ip, int port, string user, string pwd, int serverHttpPort, string serverUser, string serverPwd, int subscriptionTimeOutSec, int serverFtpPort, string serverFtpUser, string serverFtpPwd)
        {
            try
            {
                // Returns false without any request when the version is NotDefined or XCamV1, so
                // the version must be set or probed first. Both back ends receive the same eleven
                // arguments, including the HTTP and FTP server credentials and the subscription
                // timeout in seconds.
                bool subOK = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    subOK = HttpXCamV2.Subscription(ip, port, user, pwd, serverHttpPort, serverUser, serverPwd, subscriptionTimeOutSec, serverFtpPort, serverFtpUser, serverFtpPwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    subOK = HttpXCamV21.Subscription(ip, port, user, pwd, serverHttpPort, serverUser, serverPwd, subscriptionTimeOutSec, serverFtpPort, serverFtpUser, serverFtpPwd);
                }

                return subOK;
            }
            catch (Exception exc)
            {
                // Any exception from the back end is logged as a warning under CLASS_CUSTOM with
                // the camera address and becomes false; the dispatching methods below follow this
                // same pattern with their own name and failure value.
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "Subscription : " + exc.Message);

                return false;
            }
        }
        //
        // Check de la souscription
        //
        public bool CheckSubscription(string ip, int port, string user, string pwd)
        {
            try
            {
                bool checkOK = false;

                // As in Subscription, only XCamV2 and XCamV21R2E3 send a check; other versions
                // report false.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    checkOK = HttpXCamV2.CheckSubscription(ip, port, user, pwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    checkOK = HttpXCamV21.CheckSubscription(ip, port, user, pwd);
                }

                return checkOK;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "CheckSubscription : " + exc.Message);

                return false;
            }
        }
        //
        // Unsubscription
        //
        public bool RemoveSubscription(string ip, int port, string user, string pwd)
        {
            try
            {
                bool unsubOK = false;

                // Only the V2.1 back end handles removal, so XCamV2 yields false here just as
                // NotDefined does.
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    unsubOK = HttpXCamV21.RemoveSubscription(ip, port, user, pwd);
                }

                return unsubOK;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "RemoveSubscription : " + exc.Message);

                return false;
            }
        }


        //
        // Get subscription list
        //
        public HttpXCamV21.SubscriptionList GetSubscriptionList(string ip, int port, string user, string pwd)
        {
            try
            {
                // An empty list is returned for every version other than XCamV21R2E3, while null
                // means an exception was caught, so callers can tell an unsupported version from a
                // failure.
                HttpXCamV21.SubscriptionList subscriptionList = new HttpXCamV21.SubscriptionList();

                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    subscriptionList = HttpXCamV21.GetSubscriptionList(ip, port, user, pwd);
                }

                return subscriptionList;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetSubscriptionList : " + exc.Message);

                return null;
            }
        }

        //
        // Récupère la liste d'incidents
        //
        public List<IncidentEx> GetOnGoingIncidentList(string ip, int port, string user, string pwd, int cameraId)
        {
            try
            {
                // Same convention as the subscription list: an empty list when no back end
                // applies, null after an exception. Both back ends receive the camera id here.
                List<IncidentEx> incidentList = new List<IncidentEx>();

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    incidentList = HttpXCamV2.GetOnGoingIncidentList(ip, port, user, pwd, cameraId);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    incidentList = HttpXCamV21.GetOnGoingIncidentList(ip, port, user, pwd, cameraId);
                }
                return incidentList;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetIncidentList : " + exc.Message);

                return null;
            }
        }

        //
        // Récupère les incidents particuliers
        //
        public List<HttpXCamV21.Incident> GetIncidentList(string ip, int port, string user, string pwd, int cameraId, bool includeImage)
        {
            try
            {
                // Only XCamV21R2E3 is served; includeImage is forwarded as is together with the
                // instance timeout and true, and other versions get an empty list.
                List<HttpXCamV21.Incident> incidentList = new List<HttpXCamV21.Incident>();

                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    incidentList = HttpXCamV21.GetIncidentList(ip, port, user, pwd, includeImage, _timeOutMSec, true);
                }

                return incidentList;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetIncidentList : " + exc.Message);

                return null;
            }
        }

        //
        // setMask
        //
        public bool SetMask(string ip, int port, string user, string pwd, CT_Mask mask)
        {
            try
            {
                bool setMaskOk = false;

                // V2 takes the mask alone, while V2.1 also receives the instance timeout set by
                // the int constructor.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    setMaskOk = HttpXCamV2.SetMask(ip, port, user, pwd, mask);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    setMaskOk = HttpXCamV21.SetMask(ip, port, user, pwd, mask, _timeOutMSec);
                }

                return setMaskOk;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "SetMask : " + exc.Message);

                return false;
            }
        }

        //
        // getMask
        //
        public CT_Mask GetMask(string ip, int port, string user, string pwd, bool isXCamNg)
        {
            try
            {
                CT_Mask mask = null;

                // isXCamNg is forwarded to both back ends; the V2.1 call also gets the instance
                // timeout and true. Other versions return null, the same value as a failure.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    mask = HttpXCamV2.GetMask(ip, port, user, pwd, isXCamNg);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    mask = HttpXCamV21.GetMask(ip, port, user, pwd, isXCamNg, _timeOutMSec, true);
                }

                return mask;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetMask : " + exc.Message);

                return null;
            }
        }



        //
        // setTuning
        //
        public bool SetTuning(string ip, int port, string user, string pwd, Tuning tuning)
        {
            try
            {
                bool setTuningOk = false;

                // The V2 back end takes the older form produced by tuning.ToTuning(), while V2.1
                // accepts the Tuning object itself.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    setTuningOk = HttpXCamV2.SetTuning(ip, port, user, pwd, tuning.ToTuning());
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    setTuningOk = HttpXCamV21.SetTuning(ip, port, user, pwd, tuning);
                }

                return setTuningOk;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "SetTuning : " + exc.Message);

                return false;
            }
        }

        //
        // getTuning
        //
        public Tuning GetTuning(string ip, int port, string user, string pwd)
        {
            try
            {
                Tuning tuning = null;

                // Mirror of SetTuning: the V2 answer arrives as a CT_Tuning and is wrapped in a
                // Tuning, so both versions return the same type.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    CT_Tuning ctTuning = HttpXCamV2.GetTuning(ip, port, user, pwd);
                    tuning = new Tuning(ctTuning);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    tuning = HttpXCamV21.GetTuning(ip, port, user, pwd);
                }

                return tuning;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetTuning : " + exc.Message);

                return null;
            }
        }


        //
        // setConfig
        //
        public bool SetConfig(string ip, int port, string user, string pwd, Tuning config)
        {
            try
            {
                bool configOk = false;
                // For XCamV1 and XCamV2 the configuration is reported as applied without any
                // request, while NotDefined still gives false; a true result therefore does not
                // mean anything was sent.
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                    configOk = HttpXCamV21.SetConfig(ip, port, user, pwd, config, _timeOutMSec);
                else if (_protocolVersion == PROTOCOL.XCamV1 || _protocolVersion == PROTOCOL.XCamV2)
                    configOk = true;
                
                return configOk;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "SetConfig : " + exc.Message);

                return false;
            }
        }

        //
        // getConfig
        //
        public Tuning GetConfig(string ip, int port, string user, string pwd)
        {
            try
            {
                Tuning config = null;
                // Only V2.1 has a configuration call; it is made with -1 rather than _timeOutMSec,
                // and other versions return null.
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    config = HttpXCamV21.GetConfig(ip, port, user, pwd, -1, true);
                }

                return config;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetConfig : " + exc.Message);

                return null;
            }
        }

        //
        // getSnap
        //
        public Image GetSnap(string ip, int port, string user, string pwd)
        {
            try
            {
                Image theImage = null;

                // V2.1 also receives the instance timeout and true; any version other than these
                // two gives null, the same value as a failure.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    theImage = HttpXCamV2.GetSnap(ip, port, user, pwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    theImage = HttpXCamV21.GetSnap(ip, port, user, pwd, _timeOutMSec, true);
                }

                return theImage;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetSnap : " + exc.Message);

                return null;
            }
        }

        //
        // GetUTCDateTime
        //
        public DateTime GetUtcDateTime(string ip, int port, string user, string pwd)
        {
            try
            {
                // DateTime.MinValue is both the result for an unsupported version and the failure
                // value, so callers cannot tell them apart by the result alone.
                DateTime utc = DateTime.MinValue;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    utc = HttpXCamV2.GetUtcDateTime(ip, port, user, pwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    utc = HttpXCamV21.GetUtcDateTime(ip, port, user, pwd);
                }

                return utc;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetSnap : " + exc.Message);

                return DateTime.MinValue;
            }
        }

        //
        // SetUTCDateTime
        //
        public bool SetUtcDateTime(string ip, int port, string user, string pwd, DateTime utcDateTime)
        {
            try
            {
                bool utcOk = false;

                // Both versions can set the clock; the DateTime is forwarded unchanged, so callers
                // must already supply UTC.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    utcOk = HttpXCamV2.SetUtcDateTime(ip, port, user, pwd, utcDateTime);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    utcOk = HttpXCamV21.SetUtcDateTime(ip, port, user, pwd, utcDateTime);
                }

                return utcOk;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "SetUtcDateTime : " + exc.Message);

                return false;
            }
        }

        //
        // GetTimeZoneOffset
        //
        public HttpXCamV21.TimeZoneOffset GetTimeZoneOffset(string ip, int port, string user, string pwd)
        {
            try
            {
                HttpXCamV21.TimeZoneOffset timeZoneOffset = null;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    HttpXCamProtocol.TimeZoneInfo timeZoneInfo = HttpXCamV2.GetTimeZone(ip, port, user, pwd);
                    timeZoneOffset = new HttpXCamV21.TimeZoneOffset();
                    // The V2 answer holds hours and minutes separately, and only the standard
                    // offset is copied, as total minutes: 2 hours and 30 minutes give 2 × 60 + 30
                    // = 150. Other fields of the new object keep their defaults.
                    timeZoneOffset.STOffsetMn = (timeZoneInfo.stOffsetHours * 60) + timeZoneInfo.stOffsetMinutes;

                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    timeZoneOffset = HttpXCamV21.GetTimeZoneOffset(ip, port, user, pwd);
                }

                return timeZoneOffset;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetTimeZoneOffset : " + exc.Message);

                return null;
            }
        }

        //
        // SetTimeZoneOffset
        //
        public bool SetTimeZoneOffset(string ip, int port, string user, string pwd, HttpXCamV21.TimeZoneOffset timeZoneOffset)
        {
            try
            {
                bool setTimeZoneOffsetOk = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    // The V2.1-style offset is converted to the V2 time-zone form by
                    // FromTimeZoneOffset before sending; V2.1 takes it unchanged.
                    setTimeZoneOffsetOk = HttpXCamV2.SetTimeZone(ip, port, user, pwd, HttpXCamProtocol.TimeZoneInfo.FromTimeZoneOffset(timeZoneOffset));
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    setTimeZoneOffsetOk = HttpXCamV21.SetTimeZoneOffset(ip, port, user, pwd, timeZoneOffset);
                }

                return setTimeZoneOffsetOk;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "SetTimeZoneOffset : " + exc.Message);

                return false;
            }
        }

        //
        // StartUserRecord
        //
        public bool StartUserRecord(string ip, int port, string user, string pwd)
        {
            try
            {
                bool record = false;

                // User recording is one of the few actions both versions support; NotDefined and
                // XCamV1 still give false.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = HttpXCamV2.StartUserRecord(ip, port, user, pwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.StartUserRecord(ip, port, user, pwd);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StartUserRecord : " + exc.Message);

                return false;
            }
        }

        //
        // StopUserRecord
        //
        public bool StopUserRecord(string ip, int port, string user, string pwd)
        {
            try
            {
                bool record = false;

                // Stopping follows the same dispatch as StartUserRecord, so a recording started on
                // one version is stopped through the same back end only while the stored version
                // is unchanged.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = HttpXCamV2.StopUserRecord(ip, port, user, pwd);
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.StopUserRecord(ip, port, user, pwd);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StopUserRecord : " + exc.Message);

                return false;
            }
        }

        //
        // resetCameraMove
        //
        public bool ResetCameraMove(string ip, int port, string user, string pwd)
        {
            try
            {
                bool record = false;

                // V2 is set to false explicitly because this command exists only in the V2.1 back
                // end; the methods from here on use the same explicit false for V2.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.ResetCameraMove(ip, port, user, pwd);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "ResetCameraMove : " + exc.Message);

                return false;
            }
        }

        //
        // resetRebootCnt
        //
        public bool ResetRebootCnt(string ip, int port, string user, string pwd)
        {
            try
            {
                bool record = false;

                // Like ResetCameraMove, only V2.1 can reset the counter; every other version
                // reports false.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.ResetRebootCnt(ip, port, user, pwd);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "ResetRebootCnt : " + exc.Message);

                return false;
            }
        }

        //
        // reInit
        //
        public bool ReInit(string ip, int port, string user, string pwd)
        {
            try
            {
                bool record = false;

                // Re-initialisation is a V2.1-only call and takes no timeout argument.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.ReInit(ip, port, user, pwd);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "ReInit : " + exc.Message);

                return false;
            }
        }

        //
        // triggerIncident
        //
        public bool TriggerIncident(string ip, int port, string user, string pwd, IncType incType, int laneId, int durationSec)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // The incident type, lane id and duration in seconds go to V2.1 with the
                    // instance timeout and true; V2 returns false.
                    record = HttpXCamV21.TriggerIncident(ip, port, user, pwd, incType, laneId, durationSec, _timeOutMSec, true);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "TriggerIncident : " + exc.Message);

                return false;
            }
        }

        //
        // GetLogFileList
        //
        public HttpXCamV21.LogFileList GetLogFileList(string ip, int port, string user, string pwd)
        {
            try
            {
                // Starts as an empty LogFileList, which is what any version other than V2.1
                // receives; null is kept for failures.
                HttpXCamV21.LogFileList subscriptionList = new HttpXCamV21.LogFileList();

                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    subscriptionList = HttpXCamV21.GetLogFileList(ip, port, user, pwd, _timeOutMSec, true);
                }

                return subscriptionList;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetSubscriptionList : " + exc.Message);

                return null;
            }
        }

        //
        // GetLogFile
        //
        public Stream GetLogFile(string ip, int port, string user, string pwd, Types.Syst.Base.FileInfo file)
        {
            try
            {
                Stream subscriptionList = null;
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Called with -1 in place of the instance timeout; the returned Stream goes
                    // straight to the caller and this class keeps no reference to it.
                    subscriptionList = HttpXCamV21.GetLogFile(ip, port, user, pwd, file, -1, true);
                }
                return subscriptionList;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetSubscriptionList : " + exc.Message);

                return null;
            }
        }

        //
        // GetBugReport
        //
        public Tuple<string, Stream> GetBugReport(string ip, int port, string user, string pwd)
        {
            try
            {
                Tuple<string, Stream> bugReport = null;
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // The tuple pairs a string with a Stream; as with GetLogFile, the call uses -1
                    // instead of the instance timeout and other versions yield null.
                    bugReport = HttpXCamV21.GetBugReport(ip, port, user, pwd, -1, true);
                }
                return bugReport;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetLegalNotice : " + exc.Message);

                return null;
            }
        }

        //
        // GetLegalNotice
        //
        public string GetLegalNotice(string ip, int port, string user, string pwd)
        {
            try
            {
                string legalNotice = null;
                // The notice exists only on V2.1; other versions and failures both yield null.
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    legalNotice = HttpXCamV21.GetLegalNotice(ip, port, user, pwd);
                }
                return legalNotice;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetLegalNotice : " + exc.Message);

                return null;
            }
        }

        private void CheckProtocolVersion(string ip, int port, string user, string pwd)
        {
            // Both sides use UTC, so changes of local time do not shift the 360-second period.
            if (DateTime.UtcNow > _lastProtocolCheckDt.AddSeconds(PeriodProtocolCheckSec))
            {
                // The timestamp moves before the probe, so if the probe throws the next attempt
                // still waits a full 360 s and the stored version stays as it was.
                _lastProtocolCheckDt = DateTime.UtcNow;
                // Replaces any version given to the constructor or SetXCamProtocol with what the
                // camera answers to the probe.
                _protocolVersion = GetXCamProtocol(ip, port, user, pwd, -1);
            }
        }

        //
        // ResetToDefault
        //
        public bool ResetToDefault(string ip, int port, string user, string pwd)
        {
            try
            {
                bool resetOk = false;

                // Only V2.1 supports the reset; it receives the instance timeout and true, while
                // other versions give false.
                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                    resetOk = HttpXCamV21.ResetToDefault(ip, port, user, pwd, _timeOutMSec, true);

                return resetOk;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "ResetToDefault : " + exc.Message);

                return false;
            }
        }

        //
        // GetPtzPresetList
        //
        public List<HttpXCamV21.PtzPreset> GetPtzPresetList(string ip, int port, string user, string pwd)
        {
            try
            {
                // Empty list for versions other than V2.1, null after an exception, matching the
                // other list methods.
                List<HttpXCamV21.PtzPreset> presetList = new List<HttpXCamV21.PtzPreset>();

                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    presetList = HttpXCamV21.GetPtzPresetList(ip, port, user, pwd, _timeOutMSec, true);
                }

                return presetList;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetPtzPresetList : " + exc.Message);

                return null;
            }
        }

        //
        // get status
        //
        public List<Tag> getStatus(string ip, int port, string user, string pwd)
        {
            try
            {
                List<Tag> status = new List<Tag>();

                if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Only the TagList of the returned status is kept; the call uses -1 rather
                    // than the instance timeout.
                    status = HttpXCamV21.GetStatus(ip, port, user, pwd, -1, true).TagList;
                }

                return status;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "GetStatus : " + exc.Message);

                return null;
            }
        }

        //
        // startIncident
        //
        public bool StartIncident(string ip, int port, string user, string pwd, IncidentsEx2 inc)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // The IncidentsEx2 object goes unchanged to V2.1; StopIncident below mirrors
                    // this call with the same type.
                    record = HttpXCamV21.StartIncident(ip, port, user, pwd, inc);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StartIncident : " + exc.Message);

                return false;
            }
        }

        //
        // StopIncident
        //
        public bool StopIncident(string ip, int port, string user, string pwd, IncidentsEx2 inc)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.StopIncident(ip, port, user, pwd, inc);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StopIncident : " + exc.Message);

                return false;
            }
        }

        //
        // MaskUpdate
        //
        public bool MaskUpdate(string ip, int port, string user, string pwd, CT_Mask mask)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Separate from SetMask: only V2.1 handles this update, and no timeout is
                    // passed.
                    record = HttpXCamV21.MaskUpdate(ip, port, user, pwd, mask);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "MaskUpdate : " + exc.Message);

                return false;
            }
        }

        //
        // TuningUpdate
        //
        public bool TuningUpdate(string ip, int port, string user, string pwd, Tuning tuning)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Unlike SetTuning, V2 gets false here and the Tuning object reaches V2.1
                    // without conversion.
                    record = HttpXCamV21.TuningUpdate(ip, port, user, pwd, tuning);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "TuningUpdate : " + exc.Message);

                return false;
            }
        }

        //
        // ConfigUpdate
        //
        public bool ConfigUpdate(string ip, int port, string user, string pwd, Tuning config)
        {
            try
            {
                bool record = false;

                // Unlike SetConfig, XCamV2 gets false here instead of true.
                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.ConfigUpdate(ip, port, user, pwd, config);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "ConfigUpdate : " + exc.Message);

                return false;
            }
        }

        //
        // startVideoClip
        //
        public bool StartVideoClip(string ip, int port, string user, string pwd, HttpXCamV21.VideoClip video)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // The four video-clip methods share the same VideoClip type and run only on
                    // V2.1.
                    record = HttpXCamV21.StartVideoClip(ip, port, user, pwd, video);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StartVideoClip : " + exc.Message);

                return false;
            }
        }

        //
        // stopVideoClip
        //
        public bool StopVideoClip(string ip, int port, string user, string pwd, HttpXCamV21.VideoClip video)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    record = HttpXCamV21.StopVideoClip(ip, port, user, pwd, video);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StopVideoClip : " + exc.Message);

                return false;
            }
        }

        //
        // videoClipTransferred
        //
        public bool VideoClipTransferred(string ip, int port, string user, string pwd, HttpXCamV21.VideoClip video)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Same dispatch as StartVideoClip and StopVideoClip; the VideoClip is
                    // forwarded unchanged.
                    record = HttpXCamV21.VideoClipTransferred(ip, port, user, pwd, video);
                }
                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "VideoClipTransferred : " + exc.Message);

                return false;
            }
        }

        //
        // deleteVideoClip
        //
        public bool DeleteVideoClip(string ip, int port, string user, string pwd, HttpXCamV21.VideoClip video)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Deletion also runs only on V2.1, so on V2 the clip is left where it is and
                    // false is returned.
                    record = HttpXCamV21.DeleteVideoClip(ip, port, user, pwd, video);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "DeleteVideoClip : " + exc.Message);

                return false;
            }
        }

        //
        // measure
        //
        public bool Measure(string ip, int port, string user, string pwd, MeasureCamera meas)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // The MeasureCamera object is forwarded to V2.1; IndividualMeasure below takes
                    // the same type through a separate back-end call.
                    record = HttpXCamV21.Measure(ip, port, user, pwd, meas);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "Measure : " + exc.Message);

                return false;
            }
        }

        //
        // individualMeasure
        //
        public bool IndividualMeasure(string ip, int port, string user, string pwd, MeasureCamera meas)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Same MeasureCamera type as Measure, sent through a different V2.1 call.
                    record = HttpXCamV21.IndividualMeasure(ip, port, user, pwd, meas);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "IndividualMeasure : " + exc.Message);

                return false;
            }
        }

        //
        // statusUpdate
        //
        public bool StatusUpdate(string ip, int port, string user, string pwd, HttpXCamV21.Status status)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Sends a whole V2.1 Status object, whereas getStatus returns only the TagList
                    // of one.
                    record = HttpXCamV21.StatusUpdate(ip, port, user, pwd, status);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "StatusUpdate : " + exc.Message);

                return false;
            }
        }

        //
        // infoUpdate
        //
        public bool InfoUpdate(string ip, int port, string user, string pwd, HttpXCamV21.Info info)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // Takes a V2.1 Info object, the same type that IsDeserializable parses for
                    // getinfo responses.
                    record = HttpXCamV21.InfoUpdate(ip, port, user, pwd, info);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "InfoUpdate : " + exc.Message);

                return false;
            }
        }


        //
        // unknownEvent
        //
        public bool UnknownEvent(string ip, int port, string user, string pwd, string unknownEvent)
        {
            try
            {
                bool record = false;

                if (_protocolVersion == PROTOCOL.XCamV2)
                {
                    record = false;
                }
                else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
                {
                    // The exact, case-sensitive value "random" is replaced with the first 15
                    // characters of a fresh GUID in "N" format, which is 32 hex digits without
                    // hyphens; any other text, such as "Random", is sent unchanged.
                    if (unknownEvent == "random")
                    {
                        // Substring(0, 15) is always in range because the "N" form has 32
                        // characters.
                        unknownEvent = Guid.NewGuid().ToString("N").Substring(0, 15);
                    }

                    record = HttpXCamV21.UnknownEvent(ip, port, user, pwd, unknownEvent);
                }

                return record;
            }
            catch (Exception exc)
            {
                CLog.Log("HttpXCam", CLog.CT_EVT_TYPE.CTET_EVT_WARNING, CLog.CT_EVT_CODE.CTEC_EVT_ERROR, CLog.CT_FUNCTION.CLASS_CUSTOM, ip, "InfoUpdate : " + exc.Message);

                return false;
            }
        }

        public void SetXCamProtocol(string protocol)
        {
            // Same name matching as the string constructor, but unrecognized text keeps the
            // current version instead of forcing NotDefined. A later CheckProtocolVersion may
            // still replace the version set here.
            if (protocol == PROTOCOL.XCamV21R2E3.ToString())
            {
                _protocolVersion = PROTOCOL.XCamV21R2E3;
            }
            else if (protocol == PROTOCOL.XCamV2.ToString())
            {
                _protocolVersion = PROTOCOL.XCamV2;
            }

        }

        //
        // Verification XML serialization
        //
        private static string IsDeserializable(string url, string response)
        {
            try
            {
                // Chooses a parser by searching the URL for a command name; branch order matters
                // because Contains matches substrings. A URL containing "getmeasurefilelist" also
                // contains "getmeasure", and since its branch comes first it is parsed as a
                // MeasureFileList, not a MeasureCamera.
                if (url.Contains(HttpXCamV21.COMMAND.getinfo.ToString()))
                {
                    // The parsed objects are not kept; only whether FromXmlStrWithEx throws
                    // decides the result.
                    HttpXCamV21.Info info = Ralvero.Core.Http.XCam.HttpXCamV21.Info.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getstatus.ToString()))
                {
                    HttpXCamV21.Status status = Ralvero.Core.Http.XCam.HttpXCamV21.Status.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getutctime.ToString()))
                {
                    HttpXCamV21.UTCTime utcTime = Ralvero.Core.Http.XCam.HttpXCamV21.UTCTime.FromXmlStrWithEx(response);
                    // A response that parses but lacks Date or Time is still treated as invalid,
                    // through the thrown exception.
                    if (utcTime.Date == null || utcTime.Time == null) throw new Exception("XML not valid as " + typeof(HttpXCamV21.UTCTime).FullName); // If null, remover cannot have send response...
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getvideocliplist.ToString()))
                {
                    HttpXCamV21.VideoClipList videoClipList = Ralvero.Core.Http.XCam.HttpXCamV21.VideoClipList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getsubscriptionlist.ToString()))
                {
                    HttpXCamV21.SubscriptionList subscriptionList = Ralvero.Core.Http.XCam.HttpXCamV21.SubscriptionList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.gettimezone.ToString()))
                {
                    HttpXCamV21.TimeZoneOffset timeZoneOffset = Ralvero.Core.Http.XCam.HttpXCamV21.TimeZoneOffset.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getstartedincidentlist.ToString()))
                {
                    HttpXCamV21.StartedIncidentList incidentList = Ralvero.Core.Http.XCam.HttpXCamV21.StartedIncidentList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.gettuning.ToString()) || url.Contains(HttpXCamV21.COMMAND.settuning.ToString()))
                {
                    // Tuning offers a boolean check instead of a throwing parser, so a false
                    // result is turned into an exception to reach the same catch.
                    bool isValid = Ralvero.Core.Types.Tuning.IsValidXml(response);
                    if (!isValid) throw new Exception("XML not valid as " + typeof(Ralvero.Core.Types.Tuning).FullName);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getmask.ToString()))
                {
                    // The mask is checked by building a CT_Mask from the text with 0 as the first
                    // argument; URLs with getmaskwithfilename or getmaskwithpresetname also
                    // contain "getmask" and land here.
                    CT_Mask ctMask = new CT_Mask(0, response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getmeasurefilelist.ToString()))
                {
                    HttpXCamV21.MeasureFileList measureFileList = Ralvero.Core.Http.XCam.HttpXCamV21.MeasureFileList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getmeasure.ToString()))
                {
                    Ralvero.Core.Types.Business.Data.MeasureCamera measureCamera = Ralvero.Core.Types.Business.Data.MeasureCamera.MeasureCameraFromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getstreamlist.ToString()))
                {
                    Ralvero.Core.Http.XCam.HttpXCamV21.StreamSourceList streamList = Ralvero.Core.Http.XCam.HttpXCamV21.StreamSourceList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getlogfilelist.ToString()))
                {
                    HttpXCamV21.LogFileList logFileList = Ralvero.Core.Http.XCam.HttpXCamV21.LogFileList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getindividualmeasurefilelist.ToString()))
                {
                    // The individual measure file list is checked with the same MeasureFileList
                    // parser as the plain list.
                    Ralvero.Core.Http.XCam.HttpXCamV21.MeasureFileList measureFileList = Ralvero.Core.Http.XCam.HttpXCamV21.MeasureFileList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getctcloudjson.ToString()))
                {
                    HttpXCamV21.TemplateList templateList = Ralvero.Core.Http.XCam.HttpXCamV21.TemplateList.FromXmlStrWithEx(response);
                }
                else if (url.Contains(HttpXCamV21.COMMAND.getptzpresetlist.ToString()))
                {
                    HttpXCamV21.PtzPresetList templateList = Ralvero.Core.Http.XCam.HttpXCamV21.PtzPresetList.FromXmlStrWithEx(response);
                }
            }
            catch (Exception ex)
            {
                // The inner message is appended with no separator, so messages "A" and "B" give
                // "AB".
                string message = ex.Message;
                if (ex.InnerException != null) message += ex.InnerException.Message;
                return message;
            }
            // Reached on success and for URLs that match no branch, such as getsnap or getconfig,
            // which therefore count as valid.
            return String.Empty;
        }

        /// <summary>
        /// True when the URL contains any of 25 listed command names; only then does
        /// getLogFromHtmlReponse run IsDeserializable. Several listed names, such as getsnap,
        /// getincidentlist, getconfig and getprotocolversion, have no parser there, so their
        /// responses pass whenever they are non-empty and not "UNKNOWN".
        /// </summary>
        private static bool IsDeserializationTestNeeded(string url)
        {
            if (url.Contains(HttpXCamV21.COMMAND.getinfo.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getincidentlist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getcurrentpreset.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getmaskwithfilename.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getmaskwithpresetname.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getsnap.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getstatus.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getutctime.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.gettimezone.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getvideocliplist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getsubscriptionlist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getstartedincidentlist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getmeasure.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getprotocolversion.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.gettuning.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getmask.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getconfig.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getstreamlist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getmeasurefilelist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getlogfilelist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getctcloudjson.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getindividualmeasurefile.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getindividualmeasurefilelist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getfilelist.ToString())) { return true; }
            else if (url.Contains(HttpXCamV21.COMMAND.getptzpresetlist.ToString())) { return true; }
            else { return false; }
        }


        //
        // Envoyer une requête personnalisée
        //
        public void SendCustomRequest(string url, string user, string pwd, string postData)
        {
            // The SEND message is raised before the request, so a subscriber sees it even if the
            // back end then throws; this method catches no exceptions.
            if (OnLog != null)
            {
                // The SEND message carries the URL and post data only; the response goes into a
                // second message.
                HttpXCamProtocol.HttpLogMsg httpLog = new HttpXCamProtocol.HttpLogMsg();
                httpLog.Url = url;
                httpLog.PostString = postData;
                httpLog.Type = "SEND";
                OnLog.Invoke(httpLog);
            }

            // Stays empty for NotDefined and XCamV1, and that empty response is still classified
            // and logged below.
            string response = "";
            if (_protocolVersion == PROTOCOL.XCamV2)
            {
                response = HttpXCamV2.SendCustomRequest(url, user, pwd, postData);
            }
            else if (_protocolVersion == PROTOCOL.XCamV21R2E3)
            {
                response = HttpXCamV21.SendCustomRequest(url, user, pwd, postData);
            }

            // The response is not returned; it reaches callers only through this log message, and
            // only when a subscriber exists.
            if (OnLog != null)
            {
                // The current instance version decides how strictly the response is checked.
                HttpXCamProtocol.HttpLogMsg httpLog = getLogFromHtmlReponse(response, url, this._protocolVersion);
                OnLog.Invoke(httpLog);
            }

        }

        /// <summary>
        /// For XCamV21R2E3, a response needing a format test is ERROR when parsing fails or it
        /// equals "NOK"; other responses are ERROR when HasSucceeded rejects them; everything else,
        /// and every response under another protocol, is RECEIVE. Example: a non-empty getinfo
        /// response that Info cannot parse becomes ERROR with the parse message in ErrorString.
        /// </summary>
        public static HttpXCamProtocol.HttpLogMsg getLogFromHtmlReponse(string response, string url, PROTOCOL protocolVersion)
        {
            HttpXCamProtocol.HttpLogMsg httpLog = new HttpXCamProtocol.HttpLogMsg();
            httpLog.Response = response;

            if (protocolVersion == PROTOCOL.XCamV21R2E3)
            {
                // "UNKNOWN", empty responses and URLs without a listed command skip the format
                // test and go to HasSucceeded with an empty second argument.
                if (!String.IsNullOrEmpty(response) && response != "UNKNOWN" && HttpXCam.IsDeserializationTestNeeded(url))
                {
                    string errorString = HttpXCam.IsDeserializable(url, response);
                    // A literal "NOK" is an error even when the parser raised nothing; its
                    // ErrorString is then empty.
                    if (!String.IsNullOrEmpty(errorString) || response == "NOK")
                    {
                        httpLog.ErrorString = errorString;
                        httpLog.Type = "ERROR";
                    }
                    else
                        httpLog.Type = "RECEIVE";
                }
                else if (!HttpXCamProtocol.HasSucceeded(response, String.Empty, url))
                {
                    httpLog.Type = "ERROR";
                }
                else
                {
                    httpLog.Type = "RECEIVE";
                }
            }
            else
            {
                // No checks for other versions: any response, even an empty one, is logged as
                // RECEIVE.
                httpLog.Type = "RECEIVE";
            }

            return httpLog;
        }

        //
        // Renvoi la liste des requêtes disponibles pour le protocole
        //
        public static List<string> GetAvailableCommandMethods(string protocol)
        {
            // Lists the COMMAND enum names of the chosen back end; an unknown protocol name gives
            // an empty list, as do XCamV1 and NotDefined.
            List<string> methodList = new List<string>();

            if (protocol == PROTOCOL.XCamV21R2E3.ToString())
            {
                string[] method = Enum.GetNames(typeof(HttpXCamV21.COMMAND));
                methodList.AddRange(method.AsEnumerable());
            }
            else if (protocol == PROTOCOL.XCamV2.ToString())
            {
                string[] method = Enum.GetNames(typeof(HttpXCamV2.COMMAND));
                methodList.AddRange(method.AsEnumerable());
            }
            return methodList;
        }

        //
        // Renvoi la liste des protocoles disponibles
        //
        public static List<string> GetAvailableProtocols()
        {
            List<string> protocolList = new List<string>();

            // Includes all four PROTOCOL names, NotDefined and XCamV1 among them, although
            // GetAvailableCommandMethods returns nothing for those two.
            string[] method = Enum.GetNames(typeof(PROTOCOL));
            protocolList.AddRange(method.AsEnumerable());

            return protocolList;
        }

        //
        // Renvoi le prototype d'une requête pour le protocole
        //
        public static string GetMethodPrototype(string protocol, string method)
        {
            // Empty string when the protocol name is neither V2.1 nor V2; the method name is
            // passed to the back end unchecked.
            string methodPrototype = "";

            if (protocol == PROTOCOL.XCamV21R2E3.ToString())
            {
                methodPrototype = HttpXCamV21.GetMethodPrototype(method);
            }
            else if (protocol == PROTOCOL.XCamV2.ToString())
            {
                methodPrototype = HttpXCamV2.GetMethodPrototype(method);
            }

            return methodPrototype;
        }

        //
        // Renvoi un exemple de paramètre d'une requête pour le protocole
        //
        public static string GetMethodExample(string protocol, string method, string ip, int port)
        {
            // Same dispatch as GetMethodPrototype; ip and port are forwarded for the back end to
            // build the example.
            string methodExample = "";

            if (protocol == PROTOCOL.XCamV21R2E3.ToString())
            {
                methodExample = HttpXCamV21.GetMethodExample(method, ip, port);
            }
            else if (protocol == PROTOCOL.XCamV2.ToString())
            {
                methodExample = HttpXCamV2.GetMethodExample(method, ip, port);
            }

            return methodExample;
        }

        //
        // Renvoi un exemple de requête de subscription pour le protocole
        //
        public static string GetMethodSubscriptionExample(string protocol, string ip, int port, int notifHttpPort, string notifHttpUser, string notifHttpPwd)
        {
            // Always asks for the example of the subscription command, passing the notification
            // HTTP port and credentials; unknown protocols give an empty string.
            string methodExample = "";

            if (protocol == PROTOCOL.XCamV21R2E3.ToString())
            {
                methodExample = HttpXCamV21.GetMethodSubscriptionExample(HttpXCamV21.COMMAND.subscription.ToString(), ip, port, notifHttpPort, notifHttpUser, notifHttpPwd);
            }
            else if (protocol == PROTOCOL.XCamV2.ToString())
            {
                methodExample = HttpXCamV2.GetMethodSubscriptionExample(HttpXCamV2.COMMAND.subscription.ToString(), ip, port, notifHttpPort, notifHttpUser, notifHttpPwd);
            }

            return methodExample;
        }
    }
}
