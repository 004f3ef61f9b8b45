/*
 * Sends commands to a camera's HTTP service and turns the replies into typed objects. Each public
 * static method builds a relative command path, usually the name of a COMMAND member, and gets a
 * request from the inherited GetWebRequest. It reads the reply as text or as an image, then either
 * parses it (Information, SubscriptionList, SequenceList, tuning, mask, incidents) or passes it to
 * HasSucceeded for a yes/no result. Every network method except SetMask and SetTuning catches all
 * exceptions and returns a sentinel (null, false, DateTime.MinValue, or the exception text in
 * SendCustomRequest). The class declares no fields, so calls share no state and need no order. The
 * GetMethod* helpers only build display strings and send nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Stream = System.IO.Stream;
using System.Web;
using System.Net;
using System.Globalization;
using System.Drawing;
using Ralvero.Core.Types;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.XCam
{
    /// <summary>
    /// Holds only static members; each call opens its own request from the ip, port, user and
    /// password it is given.
    /// </summary>
    public class HttpXCamV2 : HttpXCamProtocol
    {

        /// <summary>
        /// Most request methods send these member names verbatim as the path through ToString(),
        /// and GetMethodPrototype and GetMethodExample compare against the same strings, so
        /// renaming a member changes the URL sent.
        /// </summary>
        public enum COMMAND
        {
            snap,
            mask,
            incidentslist,
            subscription,
            removesubscription,
            checksubscription,
            subscriptionlist,
            tuning,
            info,
            utctime,
            setutctime,
            timezone,
            startuser,
            enduser,
            sequenceslist
        };


        /// <summary>
        /// Holds the values parsed from an info reply; a field still at -1 or null means its
        /// attribute was missing or could not be parsed.
        /// </summary>
        public class Information
        {
            /// <summary>
            /// Unknown is both the initial value and the value for any state text that matches none
            /// of the expected strings.
            /// </summary>
            public enum EState
            {
                NotRunning,
                Starting,
                Init,
                Running,
                LicenceNotValid,
                Unknown,
            };
            /// <summary>
            /// Stays Unknown when the State attribute is absent, because the lookup throws and the
            /// catch leaves the initializer in place.
            /// </summary>
            public EState State = EState.Unknown;
            public int Cpu = -1;
            public int Memory = -1;
            public string ProductName = null;
            public string SoftwareVersion = null;
            public string MacAddress = null;
            public int UpTime = -1;
            public int RebootCnt = -1;
            public float Fps = -1;
            public int Temp = -1;
            public int Temp2 = -1;

            public int ImageWidth = -1;
            public int ImageHeight = -1;
            /// <summary>
            /// Reads attributes only from doc.FirstChild, so the root element must be the first
            /// node; if a declaration comes first, its Attributes is null, every lookup throws into
            /// its own catch, and all fields keep their defaults. Each attribute has its own try,
            /// so one missing or non-numeric value leaves only that field at its default. Null is
            /// returned only when LoadXml itself fails.
            /// </summary>
            public static Information FromXmlStr(string xml)
            {
                try
                {
                    // Gives the Fps parse a fixed '.' decimal separator whatever the thread
                    // culture is; for example "12.5" gives 12.5f.
                    CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                    ci.NumberFormat.NumberDecimalSeparator = ".";
                    Information info = new Information();
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    XmlNode node = doc.FirstChild;
                    try { info.ProductName = node.Attributes.GetNamedItem("ProductName").Value; }
                    catch { };
                    try { info.SoftwareVersion = node.Attributes.GetNamedItem("SoftwareVersion").Value; }
                    catch { };
                    try { info.MacAddress = node.Attributes.GetNamedItem("MACAddress").Value; }
                    catch { };

                    try
                    {
                        // The comparison is exact and case-sensitive: "running" in lower case
                        // falls through to Unknown, and so does any value not listed here.
                        string state = node.Attributes.GetNamedItem("State").Value;
                        if (state == "Not running") info.State = EState.NotRunning;
                        else if (state == "Starting") info.State = EState.Starting;
                        else if (state == "Init") info.State = EState.Init;
                        else if (state == "Running") info.State = EState.Running;
                        else if (state == "License not Valid") info.State = EState.LicenceNotValid;
                        else info.State = EState.Unknown;
                    }
                    catch { };
                    try
                    {
                        // The int fields below use int.Parse with the current culture, and a
                        // failed parse is caught so the field keeps -1.
                        info.Cpu = int.Parse(node.Attributes.GetNamedItem("MaxCPU").Value);
                    }
                    catch { };
                    try
                    {
                        info.Memory = int.Parse(node.Attributes.GetNamedItem("MaxMemory").Value);
                    }
                    catch { };
                    try
                    {
                        info.UpTime = int.Parse(node.Attributes.GetNamedItem("UpTime").Value);
                    }
                    catch { };
                    try
                    {
                        // The reply attribute is named "RebootCpt", and it is read into RebootCnt.
                        info.RebootCnt = int.Parse(node.Attributes.GetNamedItem("RebootCpt").Value);
                    }
                    catch { };
                    try
                    {
                        // Only Fps uses the ci culture built above.
                        info.Fps = float.Parse(node.Attributes.GetNamedItem("Fps").Value, ci);
                    }
                    catch { };
                    try
                    {
                        info.Temp = int.Parse(node.Attributes.GetNamedItem("MaxTemp").Value);
                    }
                    catch { };
                    try
                    {
                        info.Temp2 = int.Parse(node.Attributes.GetNamedItem("MaxTemp2").Value);
                    }
                    catch { };
                    try
                    {
                        info.ImageWidth = int.Parse(node.Attributes.GetNamedItem("ImageWidth").Value);
                    }
                    catch { };
                    try
                    {
                        info.ImageHeight = int.Parse(node.Attributes.GetNamedItem("ImageHeight").Value);
                    }
                    catch { };
                    return info;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Parses a plain-text reply of key=value lines and fills only product name, version,
            /// CPU, memory and both temperatures; State, Fps and the rest keep their defaults.
            /// </summary>
            public static Information FromStr(string str)
            {
                try
                {
                    Information info= new Information();
                    // Lines are split on '\n' only, so with "\r\n" line endings the string fields
                    // keep a trailing '\r'; the integer fields still parse because TryParse
                    // accepts trailing white space.
                    string[] lines = str.Split('\n');
                    foreach (string l in lines)
                    {
                        // Keys are found with Contains and removed with Replace. The else-if order
                        // does not conflict, because "maxtemp2=" does not contain "maxtemp=".
                        if (l.Contains("productname="))
                            info.ProductName = l.Replace("productname=","");
                        else if (l.Contains("softwareversion="))
                            info.SoftwareVersion = l.Replace("softwareversion=", "");
                        else if (l.Contains("maxcpu="))
                            int.TryParse(l.Replace("maxcpu=", ""), out info.Cpu);
                        else if (l.Contains("maxmemory="))
                            int.TryParse(l.Replace("maxmemory=", ""), out info.Memory);
                        else if (l.Contains("maxtemp="))
                            int.TryParse(l.Replace("maxtemp=", ""), out info.Temp);
                        else if (l.Contains("maxtemp2="))
                            int.TryParse(l.Replace("maxtemp2=", ""), out info.Temp2);
                    }
                    return info;
                }
                catch
                {
                    // Reached only when str is null and Split throws.
                    return null;
                }
            }
            /// <summary>
            /// Builds a one-line summary that labels SoftwareVersion as "productversion" and leaves
            /// out MAC, uptime, reboot count, Temp2 and image size.
            /// </summary>
            public override string ToString()
            {
                return "productname=" + ProductName + " productversion=" + SoftwareVersion + " state=" + State + " cpu=" + Cpu + " memory=" + Memory + " temperature=" + Temp + " fps=" + this.Fps;
            }
        }

        /// <summary>
        /// Plain settable property bag; its ints start at 0 rather than -1 as in Information, and
        /// Fps is an int here.
        /// </summary>
        public class InformationEX
        {
            public string ProductName
            {
                get; set;
            }
            public string SoftwareVersion
            {
                get; set;
            }
            public int Cpu
            {
                get; set;
            }
            public int Memory
            {
                get; set;
            }
            public int RebootCount
            {
                get; set;
            }
            public int Fps
            {
                get; set;
            }
            public int Temp
            {
                get; set;
            }
            public int Temp2
            {
                get; set;
            }
            public int ImageWidth
            {
                get; set;
            }
            public int ImageHeight
            {
                get; set;
            }
        }
        /// <summary>
        /// Holds the subscribers reported by the camera, in reply order.
        /// </summary>
        public class SubscriptionList
        {
            public List<Subscriber> Subscribers = new List<Subscriber>();

            /// <summary>
            /// Every child of the root becomes one Subscriber, text or comment children included;
            /// those get an empty IpAddress because their attribute lookup fails inside
            /// Subscriber.FromXmlNode. Null is returned when the XML does not load or the root is
            /// missing.
            /// </summary>
            public static SubscriptionList FromXmlStr(string xml)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    XmlNode node = doc.FirstChild;

                    SubscriptionList list = new SubscriptionList();
                    foreach (XmlNode n in node)
                    {
                        list.Subscribers.Add(Subscriber.FromXmlNode(n));
                    }
                    return list;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Joins the addresses with commas and no spaces; with subscribers "a" and "b" the
            /// result is "a,b", and an empty list gives "". GetIpCameraInfoG stores this string as
            /// the connected-computers tag.
            /// </summary>
            public override string ToString()
            {
                string str = "";
                foreach (Subscriber s in Subscribers)
                {
                    // The separator goes in only after the first entry has been written.
                    if (str != "") str += ",";
                    str += s.IpAddress;
                }
                return str;
            }

            public class Subscriber
            {
                /// <summary>
                /// Starts empty, so a subscriber without an "ipaddress" attribute adds an empty
                /// entry to ToString rather than "null".
                /// </summary>
                public string IpAddress = "";

                /// <summary>
                /// Never throws for a missing attribute; the catch leaves IpAddress at "".
                /// </summary>
                public static Subscriber FromXmlNode(XmlNode node)
                {
                    Subscriber subscriber = new Subscriber();
                    try { subscriber.IpAddress = node.Attributes.GetNamedItem("ipaddress").Value; }
                    catch { };
                    return subscriber;
                }
            };
        };

        public class SequenceList
        {
            public List<string> Sequences = new List<string>();

            /// <summary>
            /// Adds one entry per child node of the root, in document order. An entry falls back to
            /// "" only if reading the node's Value throws. Null is returned when the XML does not
            /// load.
            /// </summary>
            public static SequenceList FromXmlStr(string xml)
            {
                try
                {
                    SequenceList list = new SequenceList();

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    XmlNode node = doc.FirstChild;

                    SubscriptionList slist = new SubscriptionList();
                    foreach (XmlNode n in node)
                    {
                        string seqname = "";
                        try
                        {
                            seqname = n.Value;
                        }
                        catch { }
                        list.Sequences.Add(seqname);
                    }
                    return list;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Joins the entries with commas, in the same way as SubscriptionList.ToString.
            /// </summary>
            public override string ToString()
            {
                string str = "";
                foreach (string s in Sequences)
                {
                    if (str != "") str += ",";
                    str += s;
                }
                return str;
            }
        };


        /// <summary>
        /// Builds the equipment state for an IP camera from two requests: GetInfo first, then
        /// GetSubscriptionList only when info came back. A null info yields a result carrying only
        /// the XCam HTTP protocol-error tag. Any exception, including one from a tag factory, is
        /// rethrown by the inner catch blocks and reaches the outer catch. That catch discards the
        /// tags gathered so far and returns a fresh object with just the protocol-error tag.
        /// </summary>
        public static Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric GetIpCameraInfoG(string ip, int port, string user, string pwd)
        {
            try
            {
                Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric infos = new Types.Equipment.EqtInfoState.InfoGeneric(Types.Equipment.EqtType.CAMERA_IP());

                Information info = HttpXCamV2.GetInfo(ip, port, user, pwd);
                if (info != null)
                {
                    SubscriptionList slist = HttpXCamV2.GetSubscriptionList(ip, port, user, pwd);

                    // The camera counts as active unless its state is LicenceNotValid or
                    // NotRunning; Starting, Init, Running and Unknown all give true.
                    bool bCameraRunning = info.State != Information.EState.LicenceNotValid && info.State != Information.EState.NotRunning;
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.LICENSE_ERROR((info.State == Information.EState.LicenceNotValid), Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.PRODUCTNAME(info.ProductName, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.PRODUCTVERSION(info.SoftwareVersion, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    // A missing MAC address is tagged as an empty string rather than null.
                    try { if (info.MacAddress == null) info.MacAddress = ""; infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.MACADDRESS(info.MacAddress, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.CPUUSAGE(info.Cpu, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.FPS(info.Fps, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.ALLOCATEDMEMORYKB(info.Memory, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.TEMPERATURE(info.Temp, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    // Records the time of this poll on the local machine, not a time read from the
                    // camera.
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };

                    // A failed subscription request only drops the connected-computers tag; the
                    // other tags are still added.
                    if (slist != null)
                    {
                        try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.CONNECTEDCOMPUTERS(slist.ToString(), Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                        catch { throw; };
                    }
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.CAMERAACTIVE(bCameraRunning, Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    try { infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.CAMERAINIT((info.State == Information.EState.Init), Types.Equipment.EqtInfoState.Tag.Protocol.XCAM_HTTP)); }
                    catch { throw; };
                    // ProductName must be present here, since ToLower on null throws and sends
                    // control to the outer catch. A name containing "edge" in any case, such as
                    // "XCam-Edge", selects the H264/RTSP encoder in GetVideoInput.
                    infos.encoderInputs.Add(GetVideoInput(info.ProductName.ToLower().Contains("edge")));
                    return infos;

                }
                else
                {
                    // The info request failed, so only the protocol-error tag is set, and the
                    // object is returned by the line below.
                    infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.PROTOCOL_ERROR_XCAMHTTP(true));
                }
                return infos;
            }
            catch
            {
                Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric infos = new Types.Equipment.EqtInfoState.InfoGeneric(Types.Equipment.EqtType.CAMERA_IP());
                infos.AddOrUpdateTag(Types.Equipment.EqtInfoState.Tag.PROTOCOL_ERROR_XCAMHTTP(true));
                return infos;
            }
        }

        /// <summary>
        /// Describes a single video input named "1" with tele off. It always has an MJPEG-over-HTTP
        /// encoder at "/Live". When edge is true, an H264-over-RTSP encoder at the same path is
        /// added first, so edge devices list RTSP before MJPEG.
        /// </summary>
        public static Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput GetVideoInput(bool edge)
        {
            Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput vInput = new Types.Equipment.EqtInfoState.EncoderVideoInput(1);

            vInput.cameraCapabilities.tele = false;
            vInput.name = "1";
            
            if (edge)
            {
                Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder enc = new Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder(StreamCodec.H264(), StreamProtocol.RTSP(), "/Live");
                vInput.encoders.Add(enc);
            }
            Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder enc2 = new Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder(StreamCodec.MJPEG(), StreamProtocol.HTTP(), "/Live");
            vInput.encoders.Add(enc2);
            return vInput;
        }

        /// <summary>
        /// Asks the camera to send notifications to the caller's server. The query string is built
        /// in a fixed order: port, then user/pass, timeout and the FTP fields. For example, port
        /// 8080, user u, pass p, timeout 120 and FTP port 21 with user f and no FTP password give
        /// "subscription?port=8080&amp;user=u&amp;pass=p&amp;timeout=120&amp;ftpport=21&amp;ftpuser=f".
        /// Values are appended as given, without URL encoding.
        /// </summary>
        public static bool Subscription(string ip, int port, string user, string pwd, int serverHttpPort, string serverUser, string serverPwd, int subscriptionTimeOutSec, int serverFtpPort, string serverFtpUser, string serverFtpPwd)
        {
            try
            {
                string uri = "";
                uri += Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.subscription.ToString() + "?";
                bool first = true;

                // first is still true here because port is always the first parameter, so no '&'
                // is written before it.
                if (!first) uri += "&";
                uri += "port=" + serverHttpPort.ToString();
                first = false;

                // This tests the server credentials serverUser and serverPwd, which are the values
                // it appends.
                if (serverUser != null && serverPwd != null)
                {
                    if (!first) uri += "&";
                    uri += "user=" + serverUser + "&pass=" + serverPwd;
                    first = false;
                }

                // A zero or negative timeout leaves the parameter out.
                if (subscriptionTimeOutSec > 0)
                {
                    if (!first) uri += "&";
                    uri += "timeout=" + subscriptionTimeOutSec.ToString();
                    first = false;
                }

                // The FTP block needs a positive port and a non-blank user; the password is added
                // only when it is also non-blank.
                if (serverFtpPort > 0 && serverFtpUser != null && serverFtpUser.Trim() != "")
                {
                    if (!first) uri += "&";
                    uri += "ftpport=" + serverFtpPort + "&ftpuser=" + serverFtpUser;
                    if (serverFtpPwd != null && serverFtpPwd.Trim() != "")
                        uri += "&ftppass=" + serverFtpPwd;
                }

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                // GetResponse throws a WebException for error status codes as well as for
                // connection failures; both end in the catch and return false.
                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                // The result depends on the reply text as judged by HasSucceeded, not on the HTTP
                // status alone.
                return HasSucceeded(str,ip,uri);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the checksubscription command with no parameters and reports whether HasSucceeded
        /// accepts the reply.
        /// </summary>
        public static bool CheckSubscription(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.checksubscription.ToString();
                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                return HasSucceeded(str, ip, uri);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null both when the request fails and when the reply is not loadable XML, so
        /// callers cannot tell the two apart.
        /// </summary>
        public static SubscriptionList GetSubscriptionList(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.subscriptionlist.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                string str;
                using (HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse())
                {
                    TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                    str = myTextReader.ReadToEnd();
                }

                SubscriptionList slist = SubscriptionList.FromXmlStr(str);

                return slist;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Passing -1 leaves the request's default timeout in place.
        /// </summary>
        public static Information GetInfo(string ip, int port, string user, string pwd)
        {
            return GetInfo(ip, port, user, pwd, -1);
        }

        /// <summary>
        /// Requests the info document and parses it with Information.FromXmlStr; a failure anywhere
        /// gives null.
        /// </summary>
        public static Information GetInfo(string ip, int port, string user, string pwd, int timeOutMSec)
        {
            try
            {
                string uri = "info";
                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);
                // Only a positive value overrides the timeout; zero or negative keeps
                // HttpWebRequest's default.
                if (timeOutMSec > 0)
                {
                    myRequest.Timeout = timeOutMSec;
                }

                string str;
                using (HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse())
                {
                    TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                    str = myTextReader.ReadToEnd();
                }

                Information info = Information.FromXmlStr(str);

                return info;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads a 14-character digit string laid out as year(4) month(2) day(2) hour(2) minute(2)
        /// second(2). Each digit is obtained by subtracting '0', so characters '1','2' in the month
        /// position give 1*10+2 = 12. Characters after the fourteenth are ignored. A shorter string
        /// throws IndexOutOfRangeException, and out-of-range fields make the DateTime constructor
        /// throw. The result has Kind Unspecified.
        /// </summary>
        private static DateTime convert(string str)
        {
            DateTime dt = new DateTime(
                (str[0] - '0') * 10 * 10 * 10 + (str[1] - '0') * 10 * 10 + (str[2] - '0') * 10 + (str[3] - '0'),
                (str[4] - '0') * 10 + (str[5] - '0'),
                (str[6] - '0') * 10 + (str[7] - '0'),
                (str[8] - '0') * 10 + (str[9] - '0'),
                (str[10] - '0') * 10 + (str[11] - '0'),
                (str[12] - '0') * 10 + (str[13] - '0'));
            return dt;
        }

        /// <summary>
        /// Fetches the incidents list and converts it with XmlStringToIncidentList, tagging each
        /// incident with the given cameraId. The result is null on any failure and an empty list
        /// when the root has no children.
        /// </summary>
        public static List<IncidentEx> GetOnGoingIncidentList(string ip, int port, string user, string pwd, int cameraId)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.incidentslist.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                string str;
                using (HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse())
                {
                    TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                    str = myTextReader.ReadToEnd();
                }

                return XmlStringToIncidentList(str, cameraId);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the mask's XML as the body "new=&lt;InnerXml&gt;" through the GetWebRequest
        /// overload that takes post data. Unlike the getters, this method has no catch, so request
        /// and reply failures reach the caller as exceptions.
        /// </summary>
        public static bool SetMask(string ip, int port, string user, string pwd, CT_Mask mask)
        {
            string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.mask.ToString();

            HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri, "new=" + mask.ToXmlDoc().InnerXml);

            HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

            TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
            string str = myTextReader.ReadToEnd();
            return HasSucceeded(str, ip, uri);
        }

        /// <summary>
        /// Loads the reply and passes the root's markup to CT_Mask together with isXCamNg. A failed
        /// request or bad XML gives null.
        /// </summary>
        public static CT_Mask GetMask(string ip, int port, string user, string pwd, bool isXCamNg)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.mask.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(str);

                return new CT_Mask(doc.FirstChild.OuterXml, isXCamNg);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The literal "tuning" is the same path as COMMAND.tuning; the reply goes to
        /// TuningFromXmlString, and any failure there also ends in null.
        /// </summary>
        public static CT_Tuning GetTuning(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = "tuning";

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                return TuningFromXmlString(str);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Posts "tuning=" followed by the XML built by TuningToXmlString. There is no catch, so
        /// exceptions reach the caller.
        /// </summary>
        public static bool SetTuning(string ip, int port, string user, string pwd, CT_Tuning tuning)
        {
            string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.tuning.ToString();


            HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri, "tuning=" + TuningToXmlString(tuning));

            HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

            TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
            string str = myTextReader.ReadToEnd();

            return HasSucceeded(str, ip, uri);
        }

        /// <summary>
        /// reduction is set to 2 before anything else, so it is still 2 when null is returned.
        /// </summary>
        public static Bitmap GetJpeg(string ip, int port, string user, string pwd,out int reduction)
        {
            reduction = 2;
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.snap.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                Stream imgStream = myResponse.GetResponseStream();
                Bitmap bmp = new Bitmap(imgStream);
                myResponse.Close();

                // Images at least 704 pixels wide report a reduction of 1; for example 704 gives 1
                // and 352 gives 2.
                if (bmp.Width >= 704) reduction = 1;

                return bmp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same snap request as GetJpeg, but it returns an Image and reports no reduction.
        /// </summary>
        public static Image GetSnap(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.snap.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                Stream imgStream = myResponse.GetResponseStream();
                Image img = Image.FromStream(imgStream);
                myResponse.Close();

                return img;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Expects a root element with "date" as year/month/day and "time" as
        /// hour:minute:second.fraction. For example "12:30:05.250" gives 12, 30, 5 and 250 ms. The
        /// fraction is parsed as a plain integer, so ".5" means 5 ms. A time without a fraction
        /// makes sMSecs[1] throw, and DateTime.MinValue is returned as the failure value. The
        /// result has Kind Unspecified.
        /// </summary>
        public static DateTime GetUtcDateTime(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.utctime.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(str);
                XmlNode node = doc.FirstChild;

                string dateStr = node.Attributes.GetNamedItem("date").Value;
                string[] sDates = dateStr.Split('/');
                int year = int.Parse(sDates[0]);
                int month = int.Parse(sDates[1]);
                int day = int.Parse(sDates[2]);

                string timeStr = node.Attributes.GetNamedItem("time").Value;
                string[] sTimes = timeStr.Split(':');
                int h = int.Parse(sTimes[0]);
                int m = int.Parse(sTimes[1]);

                string[] sMSecs = sTimes[2].Split('.');
                int sec = int.Parse(sMSecs[0]);
                int msec = int.Parse(sMSecs[1]);

                return new DateTime(year, month, day, h, m, sec, msec);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Sends date and time in the query string at whole-second precision, zero-padded, so hour
        /// 7 becomes "07"; milliseconds are dropped. The value is sent as given, with no
        /// conversion, so the caller must pass a UTC time.
        /// </summary>
        public static bool SetUtcDateTime(string ip, int port, string user, string pwd, DateTime utcDateTime)
        {
            try
            {
                string dateStr = (utcDateTime.Year.ToString("0000") + "/" + utcDateTime.Month.ToString("00") + "/" + utcDateTime.Day.ToString("00"));
                string timeStr = (utcDateTime.Hour.ToString("00") + ":" + utcDateTime.Minute.ToString("00") + ":" + utcDateTime.Second.ToString("00"));

                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.setutctime.ToString() + "?date=" + dateStr + "&time=" + timeStr;
                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);
                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();
                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();
                return HasSucceeded(str, ip, uri);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This TimeZoneInfo resolves to a type from the imported project namespaces, not
        /// System.TimeZoneInfo, which has no FromXmlStr. Null is returned on any failure.
        /// </summary>
        public static TimeZoneInfo GetTimeZone(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.timezone.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                TimeZoneInfo info= TimeZoneInfo.FromXmlStr(str);

                return info;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The time zone XML is placed in the query string after "?new=" without encoding, not in a
        /// request body.
        /// </summary>
        public static bool SetTimeZone(string ip, int port, string user, string pwd, TimeZoneInfo timeZoneInfo)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.timezone.ToString() + "?new=" + timeZoneInfo.ToXmlString();
                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                return HasSucceeded(str, ip, uri);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the startuser command and reports whether HasSucceeded accepts the reply;
        /// StopUserRecord sends enduser in the same way.
        /// </summary>
        public static bool StartUserRecord(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.startuser.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                return HasSucceeded(str, ip, uri);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the enduser command; a failed request gives false.
        /// </summary>
        public static bool StopUserRecord(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.enduser.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                return HasSucceeded(str, ip, uri);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fetches the sequence list and parses it with SequenceList.FromXmlStr; null is returned
        /// on request failure or when the XML does not load.
        /// </summary>
        public static SequenceList GetSequenceList(string ip, int port, string user, string pwd)
        {
            try
            {
                string uri = Ralvero.Core.Http.XCam.HttpXCamV2.COMMAND.sequenceslist.ToString();

                HttpWebRequest myRequest = GetWebRequest(ip, port, user, pwd, uri);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                SequenceList slist = SequenceList.FromXmlStr(str);

                return slist;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Turns each child of the root into one IncidentEx, marked unfinished and in the AID
        /// category. Each attribute is read in its own try, so a missing one leaves only that field
        /// unset. A LoadXml failure is not caught here and reaches GetOnGoingIncidentList, which
        /// returns null.
        /// </summary>
        private static List<IncidentEx> XmlStringToIncidentList(string xml, int cameraId)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.FirstChild;

            List<IncidentEx> list = new List<IncidentEx>();

            foreach (XmlNode n in node.ChildNodes)
            {
                IncidentEx iEx = new IncidentEx();

                iEx.incFinished = false;

                try { iEx.cameraId = cameraId; }
                catch { };

                iEx.category = Types.Aid.IncCategory.AID();

                try { iEx.computerIp = n.Attributes.GetNamedItem("ip").Value; }
                catch { };

                // The type is looked up from the "inctype" text. When the lookup gives UNKNOWN, a
                // new IncType is built from the raw string, so unrecognised types keep their text
                // instead of collapsing to UNKNOWN.
                try 
                { 
                    
                    string inc = n.Attributes.GetNamedItem("inctype").Value;
                    iEx.type = Types.Aid.IncType.GetIncTypeFromRecordingIncString(inc);

                    if (iEx.type == Types.Aid.IncType.UNKNOWN())
                        iEx.type = new Types.Aid.IncType(inc);
                }
                catch { };

                try { iEx.laneId = int.Parse(n.Attributes.GetNamedItem("laneid").Value); }
                catch { };

                try { iEx.incCol = int.Parse(n.Attributes.GetNamedItem("col").Value); }
                catch { };

                try { iEx.incLig = int.Parse(n.Attributes.GetNamedItem("lin").Value); }
                catch { };

                try { iEx.imgWidth = int.Parse(n.Attributes.GetNamedItem("width").Value); }
                catch { };

                try { iEx.imgHeight = int.Parse(n.Attributes.GetNamedItem("height").Value); }
                catch { };

                // convert returns an Unspecified-kind value, and ToLocalTime treats that as UTC,
                // so these times are the reply's UTC values converted to local time.
                try { iEx.evtTime = convert(n.Attributes.GetNamedItem("evt").Value).ToLocalTime(); }
                catch { };

                try { iEx.startTime = convert(n.Attributes.GetNamedItem("start").Value).ToLocalTime(); }
                catch { };

                // Splits the sequence at the last '/': "a/b/c.x" gives path "a/b/" and name "c.x".
                // With no '/', LastIndexOf returns -1, so the name is the whole string and the
                // path is "".
                try 
                { 
                    string seq = n.Attributes.GetNamedItem("sequence").Value;
                    iEx.seqName = seq.Substring(seq.LastIndexOf('/') + 1);
                    iEx.seqPath = seq.Substring(0, seq.LastIndexOf('/') + 1);
                }
                catch { };

                list.Add(iEx);
            }
            return list;
        }

        /// <summary>
        /// Sends a caller-supplied request string with optional post data through another
        /// GetWebRequest overload. On failure it returns the exception message, so callers get a
        /// string either way and cannot tell a reply from an error by type.
        /// </summary>
        public static string SendCustomRequest(string request, string user, string pwd, string postData)
        {
            try
            {
                HttpWebRequest myRequest = GetWebRequest(request, user, pwd, postData);

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                TextReader myTextReader = new StreamReader(myResponse.GetResponseStream());
                string str = myTextReader.ReadToEnd();

                return str;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Maps a COMMAND name to a URL template with placeholder host and port; the match is exact
        /// and case-sensitive, and any other text gives "unknown". The incidentslist entry shows
        /// the path "/getongoingincident".
        /// </summary>
        public static string GetMethodPrototype(string method)
        {
            string str = "";

            if (method == HttpXCamV2.COMMAND.snap.ToString()) str = "http://ip:port/snap";
            else if (method == HttpXCamV2.COMMAND.mask.ToString()) str = "http://ip:port/mask";
            else if (method == HttpXCamV2.COMMAND.incidentslist.ToString()) str = "http://ip:port/getongoingincident";
            else if (method == HttpXCamV2.COMMAND.subscription.ToString()) str = "http://ip:port/subscription";
            else if (method == HttpXCamV2.COMMAND.removesubscription.ToString()) str = "http://ip:port/removesubscription";
            else if (method == HttpXCamV2.COMMAND.checksubscription.ToString()) str = "http://ip:port/checksubscription";
            else if (method == HttpXCamV2.COMMAND.subscriptionlist.ToString()) str = "http://ip:port/subscriptionlist";
            else if (method == HttpXCamV2.COMMAND.tuning.ToString()) str = "http://ip:port/tuning";
            else if (method == HttpXCamV2.COMMAND.info.ToString()) str = "http://ip:port/info";
            else if (method == HttpXCamV2.COMMAND.utctime.ToString()) str = "http://ip:port/utctime";
            else if (method == HttpXCamV2.COMMAND.setutctime.ToString()) str = "http://ip:port/setutctime?date=<date_yyyy/MM/dd>&time=<time_ss:mm:ss>";
            else if (method == HttpXCamV2.COMMAND.timezone.ToString()) str = "http://ip:port/timezone";
            else if (method == HttpXCamV2.COMMAND.startuser.ToString()) str = "http://ip:port/startuser";
            else if (method == HttpXCamV2.COMMAND.enduser.ToString()) str = "http://ip:port/enduser";
            else if (method == HttpXCamV2.COMMAND.sequenceslist.ToString()) str = "http://ip:port/sequenceslist";
            else str = "unknown";

            return str;
        }

        /// <summary>
        /// Builds the same URLs as GetMethodPrototype using the given ip and port. The setutctime
        /// example uses the current UTC time.
        /// </summary>
        public static string GetMethodExample(string method, string ip, int port)
        {
            string str = "";

            if (method == HttpXCamV2.COMMAND.snap.ToString()) str = "http://" + ip + ":" + port.ToString() + "/snap";
            else if (method == HttpXCamV2.COMMAND.mask.ToString()) str = "http://" + ip + ":" + port.ToString() + "/mask";
            else if (method == HttpXCamV2.COMMAND.incidentslist.ToString()) str = "http://" + ip + ":" + port.ToString() + "/getongoingincident";
            else if (method == HttpXCamV2.COMMAND.subscription.ToString()) str = "http://" + ip + ":" + port.ToString() + "/subscription";
            else if (method == HttpXCamV2.COMMAND.removesubscription.ToString()) str = "http://" + ip + ":" + port.ToString() + "/removesubscription";
            else if (method == HttpXCamV2.COMMAND.checksubscription.ToString()) str = "http://" + ip + ":" + port.ToString() + "/checksubscription";
            else if (method == HttpXCamV2.COMMAND.subscriptionlist.ToString()) str = "http://" + ip + ":" + port.ToString() + "/subscriptionlist";
            else if (method == HttpXCamV2.COMMAND.tuning.ToString()) str = "http://" + ip + ":" + port.ToString() + "/tuning";
            else if (method == HttpXCamV2.COMMAND.info.ToString()) str = "http://" + ip + ":" + port.ToString() + "/info";
            else if (method == HttpXCamV2.COMMAND.utctime.ToString()) str = "http://" + ip + ":" + port.ToString() + "/utctime";
            else if (method == HttpXCamV2.COMMAND.setutctime.ToString())
            {
                DateTime dt = DateTime.UtcNow;
                // In these custom formats '/' and ':' are the current culture's date and time
                // separators, whereas SetUtcDateTime always inserts a literal '/' and ':'.
                str = "http://" + ip + ":" + port.ToString() + "/setutctime?date=" + dt.ToString("yyyy/MM/dd") + "&time=" + dt.ToString("HH:mm:ss");
            }
            else if (method == HttpXCamV2.COMMAND.timezone.ToString()) str = "http://" + ip + ":" + port.ToString() + "/timezone";
            else if (method == HttpXCamV2.COMMAND.startuser.ToString()) str = "http://" + ip + ":" + port.ToString() + "/startuser";
            else if (method == HttpXCamV2.COMMAND.enduser.ToString()) str = "http://" + ip + ":" + port.ToString() + "/enduser";
            else if (method == HttpXCamV2.COMMAND.sequenceslist.ToString()) str = "http://" + ip + ":" + port.ToString() + "/sequenceslist";
            else str = "unknown";

            return str;
        }

        /// <summary>
        /// Handles only the subscription command. It fills in the given notification port and
        /// credentials, a fixed timeout of 120, FTP port 18001 and placeholder FTP fields; any
        /// other command gives "unknown".
        /// </summary>
        public static string GetMethodSubscriptionExample(string method, string ip, int port, int notifHttpPort, string notifHttpUser, string notifHttpPwd)
        {
            string str = "";
            if (method == HttpXCamV2.COMMAND.subscription.ToString())
            {
                str = "http://"+ip+":"+port.ToString()+"/subscription?port="+notifHttpPort+"&user="+notifHttpUser+"&pass="+notifHttpPwd+"&timeout=120&ftpport=18001&ftpuser=<ftp_user>&ftppass=<ftp_password>";
            }
            else str = "unknown";

            return str;
        }



        /// <summary>
        /// Reads a two-level document: each child of the root is a section, and each child of a
        /// section is a parameter element whose name is the variable. Value, UserLevel and
        /// SortLevel must all be present and UserLevel must be an integer, or the exception leaves
        /// this method uncaught; GetTuning then returns null.
        /// </summary>
        public static CT_Tuning TuningFromXmlString(string xml)
        {
            CT_Tuning tuning= new CT_Tuning();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            foreach(XmlNode n in doc.FirstChild.ChildNodes)
            {
                string section = n.Name;
                foreach(XmlNode p in n.ChildNodes)
                {
                    string variable = p.Name;
                    string value = p.Attributes.GetNamedItem("Value").Value;
                    string userLevel = p.Attributes.GetNamedItem("UserLevel").Value;
                    string sortLevel = p.Attributes.GetNamedItem("SortLevel").Value;

                    CT_Tuning.CT_Parameters.CT_Parameter parameter= new CT_Tuning.CT_Parameters.CT_Parameter(section, variable, int.Parse(userLevel), value);
                    tuning.parameters.parameterList.Add(parameter);
                }
            }
            return tuning;
        }

        /// <summary>
        /// Groups parameters by section and emits them as root, section and variable elements.
        /// Sections appear in order of first use, and parameters keep list order inside their
        /// section. For example (A,x), (B,y), (A,z) become Tuning &gt; A &gt; x, z and then B &gt;
        /// y.
        /// </summary>
        protected static string TuningToXmlString(CT_Tuning tuning)
        {
            string xml = "";

            List<string> sections = new List<string>();
            // Collects distinct section names with a linear search per parameter, so the list
            // keeps first-seen order.
            foreach(CT_Tuning.CT_Parameters.CT_Parameter p in tuning.parameters.parameterList)
            {
                bool bFound = false;
                foreach(string s in sections)
                {
                    if(s.Equals(p.Section))
                    {
                        bFound = true;
                        break;
                    }
                }
                if(!bFound)
                    sections.Add(p.Section);
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlNode rootNode = Syst.xml.XML_NODE_Create(xmlDoc, "Tuning");

            foreach(string s in sections)
            {
                XmlNode sectionNode = Syst.xml.XML_NODE_Create(xmlDoc, s);

                // Scans the whole parameter list once for each section, so parameters end up under
                // their section even when the list interleaves sections.
                foreach (CT_Tuning.CT_Parameters.CT_Parameter p in tuning.parameters.parameterList)
                {
                    if (p.Section.Equals(s))
                    {
                        XmlNode varNode = Syst.xml.XML_NODE_Create(xmlDoc, p.Variable);
                        Syst.xml.XML_NODE_AppendAttribute(varNode, Syst.xml.XML_ATTR_Create(xmlDoc, "Value", p.Value));
                        Syst.xml.XML_NODE_AppendAttribute(varNode, Syst.xml.XML_ATTR_Create(xmlDoc, "UserLevel", p.userLevels));
                        // SortLevel is always written as "0".
                        Syst.xml.XML_NODE_AppendAttribute(varNode, Syst.xml.XML_ATTR_Create(xmlDoc, "SortLevel", "0"));

                        

                        Syst.xml.XML_NODE_AppendChildNode(sectionNode, varNode);
                    }
                }
                Syst.xml.XML_NODE_AppendChildNode(rootNode, sectionNode);
            }

            // Only the markup of the Tuning node is returned, with no XML declaration.
            xml = rootNode.OuterXml;

            return xml;
        }
    }
}
