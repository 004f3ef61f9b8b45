/*
 * Wraps a device's CGI HTTP interface in static calls. Each public method builds a request with
 * credentials through CreateGETRequest, CreatePOSTRequest or CreateSendFilePOSTRequest, then sends
 * it and reads the body. Text replies are split into "key=value" lines and matched against the
 * parameter path constants. XML replies go to VapixReply, application tags are cut out by
 * ExtractApplicationList, and control and licence replies are wrapped in VapixResponse. No
 * instance state exists. The only shared state is the process-wide ServicePointManager settings,
 * which the secure path changes.
 */
namespace Ralvero.Core.Http.Vapix
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net;
    using System.Net.Security;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    using Ralvero.Core.Types.Syst.Base;

    /// <summary>
    /// Holds only static members and nested helper types, so callers never create an instance.
    /// Every network call takes the host, port, credentials and timeout again, and nothing is
    /// cached between calls.
    /// </summary>
    public class HttpVapix
    {
        /// <summary>
        /// BRAND
        /// </summary>
        private const string ModelName = @"root.Brand.ProdFullName";

        /// <summary>
        /// PROP
        /// </summary>
        private const string FirmwareVersion = @"root.Properties.Firmware.Version";

        /// <summary>
        /// PROP
        /// </summary>
        private const string CpuSoc = @"root.Properties.System.Soc";

        /// <summary>
        /// PROP
        /// </summary>
        private const string VapixVersion = @"root.Properties.API.HTTP.Version";

        /// <summary>
        /// Network
        /// </summary>
        private const string DeviceName = @"root.Network.Bonjour.FriendlyName";

        /// <summary>
        /// PROP
        /// </summary>
        private const string SerialNumber = @"root.Properties.System.SerialNumber";

        /// <summary>
        /// WDR
        /// </summary>
        private const string Wdr = @"root.ImageSource.I0.Sensor.WDR";

        /// <summary>
        /// Stabilizer
        /// </summary>
        private const string Stabilizer = @"root.ImageSource.I0.Sensor.Stabilizer";

        /// <summary>
        /// SSH
        /// </summary>
        private const string Ssh = @"root.Network.SSH.Enabled";

        /// <summary>
        /// Audio
        /// </summary>
        private const string Audio = @"root.AudioSource.A0.AudioSupport";

        /// <summary>
        /// These are the attribute names that ExtractValueParameterEnum reads. Every bool element
        /// must carry both the true and false attributes, and every entry element must carry value.
        /// </summary>
        private const string TrueAttributeXml = @"true";
        private const string FalseAttributeXml = @"false";
        private const string ValueAttributeXml = @"value";
        private const string BoolXml = @"bool";

        /// <summary>
        /// This is the element name whose value attributes list the allowed values of a parameter
        /// in the listdefinitions XML schema reply.
        /// </summary>
        private const string Entry = @"entry";

        /// <summary>
        /// Sentinel value compared against the current WDR or stabilizer setting. Either feature
        /// may be switched on only while the other reads as this value.
        /// </summary>
        public const string OFF = @"off";

        /// <summary>
        /// Substring that marks a device reply as an error. ExtractValueParameter returns a reply
        /// containing it unchanged, and the WDR/stabilizer guards test for it with Contains.
        /// </summary>
        private const string Error = @"Error";

        /// <summary>
        /// XML shape of a device reply. The result attribute maps to Result and the element's text
        /// maps to Text.
        /// </summary>
        [XmlType("reply")]
        public class VapixReply
        {
            [XmlAttribute("result")]
            public string Result;

            [XmlText]
            public string Text;

            /// <summary>
            /// Case-insensitive substring test, so any result containing "ok" counts as success.
            /// Result must be non-null. A reply from the parameterless constructor, which
            /// FromXmlStr returns on empty or unparsable input, has a null Result, so reading this
            /// property on it throws NullReferenceException.
            /// </summary>
            [XmlIgnore]
            public bool IsError { get { return !Result.ToLower().Contains("ok"); } }

            public VapixReply() { }

            /// <summary>
            /// Never throws. Any deserialisation failure yields an empty reply whose fields are all
            /// null.
            /// </summary>
            public static VapixReply FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    return new VapixReply();
                }
            }

            /// <summary>
            /// Null or empty input returns an empty reply without parsing. Any other input is
            /// deserialised, so malformed XML raises an InvalidOperationException from
            /// XmlSerializer to the caller.
            /// </summary>
            public static VapixReply FromXmlStrWithEx(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "") return new VapixReply();

                var serializer = new XmlSerializer(typeof(VapixReply));
                var reader = new StringReader(xmlStr);

                return (VapixReply)serializer.Deserialize(reader);
            }

            // --------------------------------------------------------------
            //  Test l'egalité
            // --------------------------------------------------------------
            public static bool operator ==(VapixReply a, VapixReply b)
            {
                // The operands are cast to object so that these null checks use reference
                // comparison instead of calling this operator recursively.
                if (a as object != null && b as object == null) return false;
                if (a as object == null && b as object != null) return false;
                if (a as object == null && b as object == null) return true;

                // Both operands are non-null here, so the comparison falls through to a
                // field-by-field check.
                return a.MyEquals(b);
            }

            // --------------------------------------------------------------
            //  Test l'egalité
            // --------------------------------------------------------------
            public static bool operator !=(VapixReply a, VapixReply b)
            {
                if (a as object != null && b as object == null) return true;
                if (a as object == null && b as object != null) return true;
                if (a as object == null && b as object == null) return false;

                return !a.MyEquals(b);
            }

            // --------------------------------------------------------------
            //  Test l'egalité
            // --------------------------------------------------------------
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            // --------------------------------------------------------------
            //  Test l'egalité de tous les attributs
            // --------------------------------------------------------------
            private bool MyEquals(object obj)
            {
                try
                {
                    // --------------------------------------------------
                    //    Si le param est nul ou spécial DBNull.Value
                    //    la comparaison échoue
                    // --------------------------------------------------
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull")) return false;

                    // Reflection visits every public field of VapixReply, which means Result and
                    // Text. A new public field joins the comparison with no further change.
                    System.Type t = typeof(VapixReply);
                    FieldInfo[] fields = t.GetFields();
                    foreach (FieldInfo fieldInfo in fields)
                    {
                        if (!fieldInfo.IsStatic)
                        {
                            object p1 = fieldInfo.GetValue(this);
                            // When obj is not a VapixReply, GetValue throws ArgumentException. The
                            // catch below turns that into false, so comparing with an unrelated
                            // type never throws.
                            object p2 = fieldInfo.GetValue(obj);

                            // Each pair is checked in both directions so that a null on only one
                            // side counts as a mismatch. For example, Result "ok" against null
                            // fails on the first test, and null against "ok" fails on the second.
                            // Two nulls skip both tests and count as equal.
                            if (p1 != null && p1.Equals(p2) == false) return false;
                            if (p2 != null && p2.Equals(p1) == false) return false;
                        }
                    }
                    return true;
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
            /// Serialises with the runtime type, so the output follows the same XML mapping that
            /// FromXmlStrWithEx reads.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter writer = new StringWriter();
                XmlSerializer s = new XmlSerializer(this.GetType());
                s.Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Interprete les reponses ainsi que les erreurs après l'appel d'une requete CGI
        /// </summary>
        public class VapixResponse
        {
            public string Body { get { return _body; } }

            private const string CODE_OK = "OK";

            private string _body = "";
            private HttpStatusCode _statusCode = HttpStatusCode.Unused;

            public VapixResponse()
            {
            }

            /// <summary>
            /// Reads the whole body at construction time. A read failure is swallowed and leaves
            /// the body empty, while the HTTP status code is still kept.
            /// </summary>
            public VapixResponse(HttpWebResponse resp)
            {
                TextReader readStream = new StreamReader(resp.GetResponseStream());

                try
                {
                    _body = readStream.ReadToEnd();
                }
                catch { }

                _statusCode = resp.StatusCode;
            }

            /// <summary>
            /// Returns an empty body with the Unused status. IsError therefore reports true for it,
            /// and ToString gives "unknown", until a real response replaces it.
            /// </summary>
            public static VapixResponse RESPONSE_UNKNOWN()
            {
                return new VapixResponse();
            }

            /// <summary>
            /// Order matters. An "Error" in the body wins even with status 200. Otherwise either an
            /// "OK" in the body or status 200 is enough. Example: status 200 and body "Error: 4"
            /// gives true, while status 200 and an empty body gives false.
            /// </summary>
            public bool IsError()
            {
                if (_body.Contains("Error")) return true;

                if (_body.Contains(CODE_OK) || _statusCode == HttpStatusCode.OK) return false;

                return true;
            }

            public override string ToString()
            {
                string reason = "unknown";
                // Matches on the whole body exactly. A body such as "Error: 4" with extra text or
                // a trailing newline misses every case and falls to default.
                switch (_body)
                {
                    case @"Error: 1":
                        reason = "No valid package. The file type should be Embedded Telvonex Package (eap).";
                        break;

                    case @"Error: 2":
                        reason = "Verification failed. The verification of the package content failed. This can happen if the package version is not compatible with the product or due to architecture issues. ";
                        break;

                    case @"Error: 3":
                        reason = "Package too large. The package file is too large or the disk is full.";
                        break;

                    case @"Error: 4":
                        reason = "Application not found. The specified application package could not be found.";
                        break;

                    case @"Error: 5":
                        reason = "Package not compatible. The package is not compatible with the Telvonex product. See the product logs for more information.";
                        break;

                    case @"Error: 6":
                        reason = "The application is already running.";
                        break;

                    case @"Error: 7":
                        reason = "Application not running. The application must be running to perform the action.";
                        break;

                    case @"Error: 8":
                        reason = "Could not start application. ";
                        break;

                    case @"Error: 9":
                        reason = "Too many applications are running. The application cannot be started.";
                        break;

                    case @"Error: 10":
                        reason = "Unspecified error. See the product logs for more information.";
                        break;

                    case @"Error: 21":
                        reason = "Invalid license key file.";
                        break;

                    case @"Error: 22":
                        reason = "File upload failed.";
                        break;

                    case @"Error: 23":
                        reason = "Failed to remove the license key file.";
                        break;

                    case @"Error: 24":
                        reason = "The application is not correctly installed.";
                        break;

                    case @"Error: 25":
                        reason = "The key’s application ID does not match the installed application.";
                        break;

                    case @"Error: 26":
                        reason = "The license key cannot be used with this version of the application.";
                        break;

                    case @"Error: 27":
                        reason = "Failed to connect to Telvonex online service.";
                        break;

                    case @"Error: 28":
                        reason = "Failed to receive license from Telvonex online service.";
                        break;

                    case @"Error: 29":
                        reason = "Bad configuration file for the application.";
                        break;

                    case @"Error: 30":
                        reason = "Wrong serial number.";
                        break;

                    case @"Error: 31":
                        reason = "The license key has expired.";
                        break;

                    default:
                        // The default case returns "OK" when IsError finds no error, and otherwise
                        // keeps "unknown". An unlisted error code therefore reads as "unknown".
                        if (this.IsError() == false) reason = CODE_OK;
                        break;
                }

                return reason;
            }
        }

        /// <summary>
        /// Plain holder for one multipart file part. GetMultipartFormData falls back to the form
        /// key when FileName is null, and to application/octet-stream when ContentType is null.
        /// </summary>
        public class FileParameter
        {
            public byte[] File { get; set; }
            public string FileName { get; set; }
            public string ContentType { get; set; }

            public FileParameter(byte[] file, string filename, string contenttype)
            {
                File = file;
                FileName = filename;
                ContentType = contenttype;
            }
        }

        /// <summary>
        /// Returns the allowed values read from the parameter definitions, or null if the request
        /// or the XML parsing fails.
        /// </summary>
        public static List<string> ListParameterValueWdr(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return listParameterValue(ip, port, user, pwd, timeOutMSec, Wdr);
        }

        public static List<string> ListParameterValueStabilizer(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return listParameterValue(ip, port, user, pwd, timeOutMSec, Stabilizer);
        }

        public static List<string> ListParameterValueAudio(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return listParameterValue(ip, port, user, pwd, timeOutMSec, Audio);
        }

        /// <summary>
        /// Returns the current value with the key and newlines removed, the raw reply if it
        /// contains "Error", or an empty string on any failure.
        /// </summary>
        public static string GetParameterValueWdr(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return getParameterValue(ip, port, user, pwd, timeOutMSec, Wdr);
        }

        public static string GetParameterValueStabilizer(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return getParameterValue(ip, port, user, pwd, timeOutMSec, Stabilizer);
        }

        public static string GetParameterValueSSH(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return getParameterValue(ip, port, user, pwd, timeOutMSec, Ssh);
        }

        public static string GetParameterValueAudio(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            return getParameterValue(ip, port, user, pwd, timeOutMSec, Audio);
        }

        /// <summary>
        /// WDR may only be set when the stabilizer reads "off", when reading it returned an error
        /// reply, or when WDR itself is being set to "off". Example: stabilizer "on" and value "on"
        /// returns false and sends no update. Stabilizer "on" and value "off" goes through. A
        /// failed read returns an empty string, which blocks every value except "off".
        /// </summary>
        public static bool SetParameterValueWdr(string ip, int port, string user, string pwd, int timeOutMSec, string value)
        {
            string stabilizer = GetParameterValueStabilizer(ip, port, user, pwd, timeOutMSec);
            if (!(stabilizer == HttpVapix.OFF || stabilizer.Contains(HttpVapix.Error) || value == HttpVapix.OFF))
                return false;

            return setParameterValue(ip, port, user, pwd, timeOutMSec, Wdr, value);
        }

        /// <summary>
        /// Mirror of the WDR guard. The current WDR value must read "off" or contain "Error", or
        /// the new value must be "off", before the update request is sent.
        /// </summary>
        public static bool SetParameterValueStabilizer(string ip, int port, string user, string pwd, int timeOutMSec, string value)
        {
            string wdr = GetParameterValueWdr(ip, port, user, pwd, timeOutMSec);
            if (!(wdr == HttpVapix.OFF || wdr.Contains(HttpVapix.Error) || value == HttpVapix.OFF))
                return false;

            return setParameterValue(ip, port, user, pwd, timeOutMSec, Stabilizer, value);
        }

        /// <summary>
        /// Sent with no guard. The value is appended to the query as given, and the result is true
        /// only when the body is exactly "OK".
        /// </summary>
        public static bool SetParameterValueSSH(string ip, int port, string user, string pwd, int timeOutMSec, string value)
        {
            return setParameterValue(ip, port, user, pwd, timeOutMSec, Ssh, value);
        }

        public static bool SetParameterValueAudio(string ip, int port, string user, string pwd, int timeOutMSec, string value)
        {
            return setParameterValue(ip, port, user, pwd, timeOutMSec, Audio, value);
        }

        /// <summary>
        /// Any reply that GetResponse accepts counts as success, and the body is read only to
        /// complete the exchange. A failure, including an HTTP error status that HttpWebRequest
        /// raises as a WebException, propagates to the caller and is never returned as false.
        /// </summary>
        public static bool PingDevice(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            try
            {
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=list&group=Brand", useSecureConnection);

                string item_LST = GetWebResponse(req);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Makes a single request through the application listing and converts each application in
        /// order. Errors from the listing propagate unchanged.
        /// </summary>
        public static List<ServiceState> ListServiceState(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            List<ServiceState> states = new List<ServiceState>();

            foreach (TelvonexApplication app in ListTelvonexApplication(ip, port, user, pwd, timeOutMSec, useSecureConnection))
            {
                states.Add(app.ToServiceState());
            }

            return states;
        }

        public static List<TelvonexApplication> ListTelvonexApplication(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            List<TelvonexApplication> apps = new List<TelvonexApplication>();

            try
            {
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/applications/list.cgi", useSecureConnection);

                // The body is read fully before the response is closed, because both the error
                // check and the tag extraction below work on the same string.
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string body = readStream.ReadToEnd();
                httpRes.Close();

                // The body is parsed once as a reply only to detect an error result. The
                // application entries are then cut from the raw text rather than from this object.
                VapixReply vapixReply = VapixReply.FromXmlStr(body);

                if (vapixReply.IsError)
                {
                    // Newlines and spaces are stripped from both ends of the reply text so that
                    // the exception message stays on one line.
                    throw (new Exception("Camera reply=" + vapixReply.Text.Trim(new char[] { '\n', ' ' })));
                }

                // Each fragment is one self-closing application tag, parsed on its own by the
                // application type's XML reader.
                List<string> res = ExtractApplicationList(body);

                foreach (string xmlApp in res)
                {
                    TelvonexApplication app = TelvonexApplication.FromXmlStr(xmlApp);
                    apps.Add(app);
                }
            }
            catch
            {
                throw;
            }

            return apps;
        }

        public static List<InfoObject> GenericInfo(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            List<InfoObject> infos = new List<InfoObject>();
            try
            {
                // Uses the overload without a secure flag, so this call always goes over plain
                // http. The three groups come back in one reply as "key=value" lines.
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=list&group=Brand,Properties,Network");
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string body = readStream.ReadToEnd();

                // Splits only on "\n" and drops empty lines. Values from a reply with CRLF line
                // endings therefore keep a trailing carriage return.
                List<string> items_LST = body.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries).ToList<String>();

                String model = ExtractModelFromParamList(items_LST);
                // Each info object is added only when its key was found with a non-empty value, so
                // the list can be shorter than six and keeps this fixed order.
                if (!string.IsNullOrEmpty(model))
                {
                    infos.Add(InfoObject.Create_SENSORMODEL_InfoObject(model));
                }
                String cpu = ExtractCpuFromParamList(items_LST);
                if (!string.IsNullOrEmpty(cpu))
                {
                    infos.Add(InfoObject.Create_CPU_InfoObject(cpu));
                }
                String fw = ExtractFirmwareFromParamList(items_LST);
                if (!string.IsNullOrEmpty(fw))
                {
                    infos.Add(InfoObject.Create_SENSORFIRMWARE_InfoObject(fw));
                }
                String vapix = ExtractVapixVersionFromParamList(items_LST);
                if (!string.IsNullOrEmpty(vapix))
                {
                    infos.Add(InfoObject.Create_VAPIX_InfoObject(vapix));
                }
                String serial = ExtractSerialFromParamList(items_LST);
                if (!string.IsNullOrEmpty(serial))
                {
                    infos.Add(InfoObject.Create_Serial_InfoObject(serial));
                }
                String deviceName = ExtractDeviceNameFromParamList(items_LST);
                if (!string.IsNullOrEmpty(deviceName))
                {
                    infos.Add(InfoObject.Create_NAME_InfoObject(deviceName));
                }
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return infos;
        }

        public static VapixResponse StartApplication(string ip, int port, string user, string pwd, string package, int timeOutMSec, bool useSecureConnection = false)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // The package name is concatenated into the query without escaping, so it must
                // already be valid in a URL.
                string st = "/telvonex-cgi/applications/control.cgi?action=start&package=" + package;
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st, useSecureConnection);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                // Only a response that GetResponse returned is wrapped. If a non-network exception
                // occurs first, the method returns the unknown response, whose IsError is true.
                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse StopApplication(string ip, int port, string user, string pwd, string package, int timeOutMSec, bool useSecureConnection = false)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Same flow as StartApplication with the stop action. The caller checks the
                // outcome through IsError or ToString on the returned response.
                string st = "/telvonex-cgi/applications/control.cgi?action=stop&package=" + package;
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st, useSecureConnection);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse RestartApplication(string ip, int port, string user, string pwd, string package, int timeOutMSec, bool useSecureConnection = false)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Same flow as StartApplication with the restart action, including the unescaped
                // package name in the query.
                string st = "/telvonex-cgi/applications/control.cgi?action=restart&package=" + package;
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st, useSecureConnection);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse RemoveApplication(string ip, int port, string user, string pwd, string package, int timeOutMSec)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Built through the overload without a secure flag, so removal always uses plain
                // http.
                string st = "/telvonex-cgi/applications/control.cgi?action=remove&package=" + package;
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse RestartHardware(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Sends a GET to the restart endpoint. The returned response reflects only the
                // device's reply to that request.
                string st = "/telvonex-cgi/restart.cgi";
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st, useSecureConnection);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse UploadApplication(string ip, int port, string user, string pwd, string fileName, byte[] fileBytes, int timeOutMSec)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                string st = "/telvonex-cgi/applications/upload.cgi";
                // The whole file goes as a single multipart part named fileKey.
                // CreateSendFilePOSTRequest writes the body while building the request, so
                // GetResponse below only collects the reply.
                HttpWebRequest req = CreateSendFilePOSTRequest(ip, port, user, pwd, timeOutMSec, st, fileName, fileBytes);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse SendLicense(string ip, int port, string user, string pwd, string package, byte[] fileBytes, int timeOutMSec)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // The package name appears twice, once in the query and once in the uploaded file
                // name.
                string st = "/telvonex-cgi/applications/license.cgi?action=uploadlicensekey&package=" + package;
                // The file name is the package name followed directly by the suffix. For example,
                // package "app1" gives "app1LicenseKey.xml".
                HttpWebRequest req = CreateSendFilePOSTRequest(ip, port, user, pwd, timeOutMSec, st, package + "LicenseKey.xml", fileBytes);

                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();
                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse RemoveLicense(string ip, int port, string user, string pwd, string package, int timeOutMSec)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Sent over plain http with the remove action. The reply body is wrapped in the
                // response for the caller to inspect.
                string st = "/telvonex-cgi/applications/license.cgi?action=removelicensekey&package=" + package;
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        public static VapixResponse GetLicense(string ip, int port, string user, string pwd, string package, int timeOutMSec)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                string st = "/telvonex-cgi/applications/license.cgi?action=viewlicensekey&package=" + package;
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, st);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();
                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                // The VapixResponse constructor opens the response stream itself and reads the
                // licence text from it into Body.
                response = new VapixResponse(httpRes);
            }
            catch (WebException we)
            {
                throw we;
            }
            catch
            {
            }

            return response;
        }

        /// <summary>
        /// Returns an empty string when the Brand group has no model line. Only network failures
        /// are caught and rethrown, and any other exception propagates on its own.
        /// </summary>
        public static string GetModel(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            string model = "";
            try
            {
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=list&group=Brand", useSecureConnection);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string body = readStream.ReadToEnd();

                List<string> items_LST = body.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries).ToList<String>();

                model = ExtractModelFromParamList(items_LST);
            }
            catch (WebException we)
            {
                throw we;
            }

            return model;
        }

        /// <summary>
        /// Same parsing as GetModel, but reads the Properties group and returns the serial number,
        /// or an empty string if it is absent.
        /// </summary>
        public static string GetSerial(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            string S = "";
            try
            {
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=list&group=Properties", useSecureConnection);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string body = readStream.ReadToEnd();

                List<string> items_LST = body.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries).ToList<String>();

                S = ExtractSerialFromParamList(items_LST);
            }
            catch (WebException we)
            {
                throw we;
            }

            return S;
        }

        /// <summary>
        /// Makes two requests: one for the parameter groups and a second, through the application
        /// listing, for the installed applications. A failure in either propagates. The device name
        /// is parsed by GenericInfo but is not set here.
        /// </summary>
        public static TelvonexCameraInfo GetCameraInfo(string ip, int port, string user, string pwd, int timeOutMSec, bool useSecureConnection = false)
        {
            TelvonexCameraInfo infos = new TelvonexCameraInfo();

            try
            {
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=list&group=Brand,Properties,Network", useSecureConnection);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string body = readStream.ReadToEnd();
                // The response is closed right after its body is read, before the second request
                // opens a connection to the same host.
                httpRes.Close();
                List<string> items_LST = body.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries).ToList<String>();

                infos.Model = ExtractModelFromParamList(items_LST);
                infos.Cpu = ExtractCpuFromParamList(items_LST);
                infos.FirmwareVersion = ExtractFirmwareFromParamList(items_LST);
                infos.VapixVersion = ExtractVapixVersionFromParamList(items_LST);
                infos.SerialNumber = ExtractSerialFromParamList(items_LST);
                infos.Applications = ListTelvonexApplication(ip, port, user, pwd, timeOutMSec, useSecureConnection);
            }
            catch
            {
                throw;
            }

            return infos;
        }

        private static List<string> listParameterValue(string ip, int port, string user, string pwd, int timeOutMSec, string parameter)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Requests the definitions of the group as an XML schema. Failure to connect and
                // XML that ExtractValueParameterEnum cannot parse both end in the null return
                // below.
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=listdefinitions&listformat=xmlschema&group=" + parameter);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string res = readStream.ReadToEnd();

                return ExtractValueParameterEnum(res);
            }
            catch
            {
                return null;
            }
        }

        private static bool setParameterValue(string ip, int port, string user, string pwd, int timeOutMSec, string parameter, string value)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Builds the update as a query pair. For example, parameter Ssh with value "yes"
                // gives "...action=update&root.Network.SSH.Enabled=yes". Neither part is escaped.
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=update&" + parameter + "=" + value);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string res = readStream.ReadToEnd();

                // Requires the body to be exactly "OK". A body with any surrounding whitespace
                // counts as failure.
                return res == "OK";
            }
            catch
            {
                return false;
            }
        }

        private static string getParameterValue(string ip, int port, string user, string pwd, int timeOutMSec, string parameter)
        {
            VapixResponse response = VapixResponse.RESPONSE_UNKNOWN();
            try
            {
                // Lists a single parameter by its full path, which the device answers with one
                // "key=value" line parsed by ExtractValueParameter.
                HttpWebRequest req = CreateGETRequest(ip, port, user, pwd, timeOutMSec, "/telvonex-cgi/param.cgi?action=list&group=" + parameter);
                HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(httpRes.GetResponseStream());
                string res = readStream.ReadToEnd();

                return ExtractValueParameter(res);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A six-argument call binds to this overload, so requests built through it always use
        /// plain http.
        /// </summary>
        private static HttpWebRequest CreateGETRequest(string ip, int port, string user, string pwd, int timeOutMSec, string action)
        {
            return CreateGETRequest(ip, port, user, pwd, timeOutMSec, action, false);
        }

        /// <summary>
        /// Used as the process-wide certificate callback for https requests made through this
        /// class.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if ((sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.None)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static HttpWebRequest CreateGETRequest(string ip, int port, string user, string pwd, int timeOutMSec, string action, bool useSecureConnection = false)
        {
            string prefixUrl = "http";
            if (useSecureConnection)
            {
                prefixUrl = "https";
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // ServicePointManager settings apply to the whole process. This callback is
                // installed only when none exists, so a callback set elsewhere is kept and then
                // governs these requests too.
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                    ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            }

            HttpWebRequest ret = (HttpWebRequest)WebRequest.Create(prefixUrl + "://" + ip + ":" + port + action);

            // Supplying NetworkCredential lets HttpWebRequest answer the server's authentication
            // challenge, rather than sending the credentials before the first response.
            NetworkCredential MyCred = new NetworkCredential(user, pwd);
            ret.Credentials = MyCred;
            ret.Method = "GET";
            ret.Timeout = timeOutMSec;

            ret.KeepAlive = true;
            return ret;
        }

        /// <summary>
        /// Unlike the GET builder, this one starts the request: it opens the request stream and
        /// writes the body before returning. Every setting that must precede sending is therefore
        /// made first.
        /// </summary>
        private static HttpWebRequest CreatePOSTRequest(string ip, int port, string user, string pwd, int timeOutMSec, string action, string data, bool useSecureConnection = false)
        {
            string prefixUrl = "http";
            if (useSecureConnection)
            {
                prefixUrl = "https";
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                if (ServicePointManager.ServerCertificateValidationCallback == null)
                    ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            }

            HttpWebRequest ret = (HttpWebRequest)WebRequest.Create(prefixUrl + "://" + ip + ":" + port + action);

            NetworkCredential MyCred = new NetworkCredential(user, pwd);
            ret.Credentials = MyCred;
            ret.Method = "POST";
            ret.Timeout = timeOutMSec;

            ret.KeepAlive = true;

            // ASCII encoding replaces characters outside ASCII with '?', so data must be plain
            // ASCII to arrive unchanged. ContentLength is set from the encoded byte count before
            // the stream is opened.
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            ret.ContentLength = bytes.Length;

            Stream stream = ret.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();

            return ret;
        }

        private static HttpWebRequest CreateSendFilePOSTRequest(string ip, int port, string user, string pwd, int timeOutMSec, string action, string fileName, byte[] fileBytes)
        {
            // The boundary is chosen first because it appears both in the body and in the
            // Content-Type header, and the two must match.
            string boundary = CreateBoundary();

            FileParameter file = new FileParameter(fileBytes, fileName, "application/octet-stream");

            Dictionary<string, object> postParameters = new Dictionary<string, object>();

            postParameters.Add("fileKey", file);

            // The body is built fully in memory first so that its exact length is known for
            // ContentLength before writing starts.
            byte[] formData = GetMultipartFormData(postParameters, boundary);

            // The scheme is fixed to http, so uploads and licence uploads never use the secure
            // connection path.
            HttpWebRequest request = WebRequest.Create("http://" + ip + ":" + port + action) as HttpWebRequest;

            NetworkCredential MyCred = new NetworkCredential(user, pwd);
            request.Credentials = MyCred;
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;

            // A new, empty cookie jar per request lets the response store cookies without sharing
            // them between uploads.
            request.CookieContainer = new CookieContainer();
            request.ContentLength = formData.Length;

            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(formData, 0, formData.Length);
                requestStream.Close();
            }

            return request;
        }

        /// <summary>
        /// Reads the body as UTF-8. The using block disposes the response even when reading throws.
        /// </summary>
        public static string GetWebResponse(HttpWebRequest req)
        {
            string ret = "";
            using (HttpWebResponse httpRes = (HttpWebResponse)req.GetResponse())
            {
                TextReader readStream = new StreamReader(httpRes.GetResponseStream(), Encoding.UTF8);
                ret = readStream.ReadToEnd();

                httpRes.Close();
            }

            return ret;
        }

        private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            Stream formDataStream = new System.IO.MemoryStream();
            bool needsCLRF = false;

            foreach (var param in postParameters)
            {
                // Each part after the first is preceded by CRLF, which ends the previous part's
                // data before the next boundary line.
                if (needsCLRF)
                    formDataStream.Write(Encoding.UTF8.GetBytes("\r\n"), 0, Encoding.UTF8.GetByteCount("\r\n"));

                needsCLRF = true;

                if (param.Value is FileParameter)
                {
                    FileParameter fileToUpload = (FileParameter)param.Value;

                    // Example with boundary B, key fileKey and file name a.bin gives "--B", then
                    // "Content-Disposition: form-data; name=\"fileKey\"; filename=\"a.bin\";",
                    // then "Content-Type: application/octet-stream", then an empty line, then the
                    // raw bytes.
                    string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\";\r\nContent-Type: {3}\r\n\r\n",
                        boundary,
                        param.Key,
                        fileToUpload.FileName ?? param.Key,
                        fileToUpload.ContentType ?? "application/octet-stream");

                    formDataStream.Write(Encoding.UTF8.GetBytes(header), 0, Encoding.UTF8.GetByteCount(header));

                    formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                }
                else
                {
                    // Non-file values are written through their string form, which string.Format
                    // takes from the object.
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, param.Key, param.Value);
                    formDataStream.Write(Encoding.UTF8.GetBytes(postData), 0, Encoding.UTF8.GetByteCount(postData));
                }
            }

            // The closing delimiter adds two dashes after the boundary. It also supplies the CRLF
            // that ends the last part's data.
            string footer = "\r\n--" + boundary + "--\r\n";
            formDataStream.Write(Encoding.UTF8.GetBytes(footer), 0, Encoding.UTF8.GetByteCount(footer));
            // The stream is rewound and copied into an array of its full length. Since it is a
            // MemoryStream, a single Read returns every byte.
            formDataStream.Position = 0;
            byte[] formData = new byte[formDataStream.Length];
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }

        private static string CreateBoundary()
        {
            // Sixteen dashes followed by the current UTC tick count in lowercase hex. For example,
            // 255 ticks would give "----------------ff".
            return "----------------" + System.DateTime.UtcNow.Ticks.ToString("x");
        }

        private static string ExtractModelFromParamList(List<string> paramList)
        {
            foreach (string item in paramList)
            {
                // Splits on every '='. For example, "root.Brand.ProdFullName=Model A" gives the
                // key and "Model A". A value that itself contains '=' is cut at its first '='. A
                // line equal to the key with no '=' makes r[1] throw IndexOutOfRangeException.
                string[] r = item.Split(new char[] { '=' });
                if (r[0] == ModelName)
                    return r[1];
            }
            // The first matching line wins. An empty string means no line carried this key.
            return "";
        }

        private static string ExtractFirmwareFromParamList(List<string> paramList)
        {
            foreach (string item in paramList)
            {
                // Same key=value split as the model lookup, matched against the firmware version
                // path.
                string[] r = item.Split(new char[] { '=' });
                if (r[0] == FirmwareVersion)
                    return r[1];
            }
            return "";
        }

        private static string ExtractCpuFromParamList(List<string> paramList)
        {
            foreach (string item in paramList)
            {
                // Same key=value split, matched against the SoC path under Properties.System.
                string[] r = item.Split(new char[] { '=' });
                if (r[0] == CpuSoc)
                    return r[1];
            }
            return "";
        }

        private static string ExtractVapixVersionFromParamList(List<string> paramList)
        {
            foreach (string item in paramList)
            {
                // Same key=value split, matched against the HTTP API version path.
                string[] r = item.Split(new char[] { '=' });
                if (r[0] == VapixVersion)
                    return r[1];
            }
            return "";
        }

        private static string ExtractSerialFromParamList(List<string> paramList)
        {
            foreach (string item in paramList)
            {
                // Same key=value split, matched against the serial number path.
                string[] r = item.Split(new char[] { '=' });
                if (r[0] == SerialNumber)
                    return r[1];
            }
            return "";
        }

        private static string ExtractDeviceNameFromParamList(List<string> paramList)
        {
            foreach (string item in paramList)
            {
                // Same key=value split, matched against the Bonjour friendly name under the
                // Network group.
                string[] r = item.Split(new char[] { '=' });
                if (r[0] == DeviceName)
                    return r[1];
            }
            return "";
        }

        /// <summary>
        /// Collects each substring from "&lt;application " through the first "/&gt;" after it. For
        /// example, a reply holding two self-closing application tags yields two strings. If an
        /// opening tag has no later "/&gt;", the computed length is negative and Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static List<string> ExtractApplicationList(string input)
        {
            string start = @"<application ";
            string end = "/>";

            int startIndex = 0;
            List<string> ret = new List<string>();

            if (!string.IsNullOrEmpty(input))
            {
                bool again = true;
                while (again)
                {
                    again = false;
                    startIndex = input.IndexOf(start, startIndex);
                    if (startIndex >= 0)
                    {
                        again = true;
                        int lenght = input.IndexOf(end, startIndex) - startIndex + end.Length;
                        string sub = input.Substring(startIndex, lenght);
                        ret.Add(sub);
                        // Moving one character past the last match start makes the next search
                        // find the following tag and prevents matching the same tag again. A null
                        // or empty input skips the loop and returns an empty list.
                        startIndex++;
                    }
                }
            }

            return ret;
        }

        private static List<string> ExtractValueParameterEnum(string input)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on malformed input. listParameterValue catches that and returns null.
            doc.LoadXml(input);

            List<string> ret = new List<string>();

            XmlNodeList elemList;
            XmlNode root = doc.DocumentElement;
            // Values from all entry elements come first in document order, followed by the true
            // and false labels of each bool element. A missing attribute throws
            // NullReferenceException.
            elemList = doc.GetElementsByTagName(Entry);
            foreach (XmlNode node in elemList)
            {
                ret.Add(node.Attributes[ValueAttributeXml].Value.ToString());
            }

            elemList = doc.GetElementsByTagName(BoolXml);
            foreach (XmlNode node in elemList)
            {
                ret.Add(node.Attributes[TrueAttributeXml].Value.ToString());
                ret.Add(node.Attributes[FalseAttributeXml].Value.ToString());
            }

            return ret;
        }

        private static string ExtractValueParameter(string input)
        {
            // A reply containing the error marker is returned unchanged, so the guards in
            // SetParameterValueWdr and SetParameterValueStabilizer can detect it with Contains.
            if (input.Contains(Error))
                return input;

            try
            {
                // Example: "root.Network.SSH.Enabled=yes\n" splits into the key and "yes\n", and
                // removing newlines gives "yes". A reply with no '=' throws at index 1 and yields
                // an empty string.
                return input.Split(new char[] { '=' })[1].Replace("\n", "");
            }
            catch
            {
                return "";
            }
        }
    }
}
