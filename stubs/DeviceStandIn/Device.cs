// Stand-in for a network camera running the detection app, written for this project: the state
// one device keeps (camera parameters, application, PTZ presets, mask per preset, config,
// incidents, a record of what it did) and the replies built from it, with the element and
// attribute names the project's parsers read (Ralvero.Core.Http VideoServer/HttpVapix/HttpXCamV21,
// Ralvero.Core.Types CT_Mask, Tuning, Tag, TelvonexApplication).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace DeviceStandIn
{
    /// <summary>
    /// Holds one camera's state behind a single lock and builds the text, XML, JPEG and archive
    /// replies from it. The state is a parameter table, the app's running flag, PTZ presets (the
    /// first is in use), a mask per preset, the config XML, incidents and an action log. Changes
    /// are recorded through Log, which keeps the newest 20000 entries, and the incident list keeps
    /// the newest 500. A preset with no stored mask returns DefaultMask, and an incident counts as
    /// ongoing until its start plus DurationSec. Log entries are grouped into one CSV name per UTC
    /// day, which LogFileList, LogFile and ServerReport read, and ServerReport packs the state into
    /// a .tar.gz through Media.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// What CT_Mask.ToXmlString() writes for a new mask (default geometry, no lanes) whose
        /// possible functions list the lane type and incident this camera detects (lane, parking violation).
        /// </summary>
        public const string DefaultMask =
            "<Mask CameraId=\"0\"><Global Version=\"7\" CameraName=\"BASE64=Pw==\" MaskName=\"?\" GroupId=\"0\" MaskId=\"1\" Pk=\"0\" AutoAdj=\"True\" ImgX=\"0\" ImgY=\"0\" ImgWidth=\"-1\" ImgHeight=\"-1\" AnaCounter=\"0\" Error=\"False\" />"
            + "<Regions />"
            + "<Geometry Geo_E=\"240000\" Geo_A=\"0.00357142857142857\" Geo_lig0=\"-300\" CameraHeight=\"75\">"
            + "<TelvonexH1 Left=\"300\" Top=\"100\" Right=\"400\" Bottom=\"100\" Length=\"7\" />"
            + "<TelvonexH2 Left=\"150\" Top=\"300\" Right=\"300\" Bottom=\"300\" Length=\"7\" />"
            + "<TelvonexV Left=\"225\" Top=\"300\" Right=\"350\" Bottom=\"100\" Length=\"20\" /></Geometry>"
            + "<PossibleFunctions UseAdjacendies=\"False\" CameraMoving=\"False\" STD=\"False\" ATD=\"False\">"
            + "<PossibleLane LaneType=\"LANE\"><PossibleIncidents><PossibleIncident IncType=\"ParkingViolation\" /></PossibleIncidents></PossibleLane></PossibleFunctions>"
            + "<Lanes><Settings /></Lanes></Mask>";

        /// <summary>
        /// A Tuning written by ToConfigXmlString, with the app modules and parameter names of
        /// Tuning.AcapConfigParameters; the values are this stand-in's.
        /// </summary>
        public const string DefaultConfig =
            "<Config><Pars Module=\"stream\" FileName=\"stream\">"
            + "<Par Var=\"draw_OSD\" ROnly=\"no\" AvailableOn=\"NotDefined\" Level=\"1\" Default=\"True\" Current=\"True\" Val=\"yes\" Type=\"Bool\" /></Pars>"
            + "<Pars Module=\"image\" FileName=\"image\">"
            + "<Par Var=\"EnableDLIncident\" ROnly=\"no\" AvailableOn=\"NotDefined\" Level=\"1\" Default=\"False\" Current=\"False\" Val=\"no\" Type=\"Bool\" />"
            + "<Par Var=\"ImageBufferPeriodMSec\" ROnly=\"no\" AvailableOn=\"NotDefined\" Level=\"1\" Default=\"1000\" Current=\"1000\" Val=\"1000\" Type=\"Int\" Min=\"100\" Max=\"10000\" />"
            + "<Par Var=\"ImageBufferSize\" ROnly=\"no\" AvailableOn=\"NotDefined\" Level=\"1\" Default=\"10\" Current=\"10\" Val=\"10\" Type=\"Int\" Min=\"1\" Max=\"50\" />"
            + "<Par Var=\"IncImageNb\" ROnly=\"no\" AvailableOn=\"NotDefined\" Level=\"1\" Default=\"3\" Current=\"3\" Val=\"3\" Type=\"Int\" Min=\"1\" Max=\"10\" />"
            + "<Par Var=\"IncTypeTarget\" ROnly=\"no\" AvailableOn=\"NotDefined\" Level=\"2\" Default=\"ParkingViolation\" Current=\"ParkingViolation\" Val=\"ParkingViolation\" Type=\"String\" PossibleVal=\"\" />"
            + "</Pars></Config>";

        /// <summary>
        /// The detection app's package name (as APVDConfigSettings.ApvdAppName of Telvonex.Core.Types) and version.
        /// </summary>
        public const string AppPackage = "TelvonexParkingViolationDetection";
        public static string AppVersion = "2.1.0";
        public const string Model = "Telvonex TVX-PV200";
        const string Firmware = "10.12.114";
        const int MaxLog = 20000, MaxIncidents = 500;

        class Preset
        {
            public string Name;
            public int Id;
            public bool InUse;
            public double Pan, Tilt, Zoom;
        }

        class Incident
        {
            public string Type, Preset;
            public int Lane, DurationSec;
            public DateTime StartUtc;
        }

        class LogEntry
        {
            public DateTime Utc;
            public string Category, Text;
        }

        public readonly IPAddress Ip;
        public readonly string Name, Serial, HostName;

        readonly object _lock = new object();
        readonly SortedDictionary<string, string> _params = new SortedDictionary<string, string>(StringComparer.Ordinal);
        readonly List<Preset> _presets = new List<Preset>();
        readonly Dictionary<string, string> _masks = new Dictionary<string, string>();
        readonly List<Incident> _incidents = new List<Incident>();
        readonly List<LogEntry> _log = new List<LogEntry>();
        string _config = DefaultConfig;
        bool _appRunning = true;
        DateTime _bootUtc = DateTime.UtcNow;

        public Device(IPAddress ip, string name, IEnumerable<string> presetNames)
        {
            Ip = ip;
            Name = name;
            byte[] b = ip.GetAddressBytes();
            Serial = "TVX" + b[0].ToString("X2") + b[1].ToString("X2") + b[2].ToString("X2") + b[3].ToString("X2");
            // Unique per address, as on a network (127.0.1.2 and 127.0.2.2 differ).
            HostName = "telvonex-" + b[2] + "-" + b[3];
            // IDs follow the order given; the first preset is the one in use.
            int id = 0;
            foreach (string p in presetNames.Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                id++;
                _presets.Add(new Preset { Name = p, Id = id, InUse = id == 1, Pan = 30 * (id - 1), Tilt = -10, Zoom = 1 });
            }

            _params["root.Brand.Brand"] = "Telvonex";
            _params["root.Brand.ProdFullName"] = Model;
            _params["root.Brand.ProdShortName"] = "TVX-PV200";
            _params["root.ImageSource.NbrOfSources"] = "1";
            _params["root.ImageSource.I0.Name"] = "View area 1";
            _params["root.ImageSource.I0.Sensor.WDR"] = "on";
            _params["root.ImageSource.I0.Sensor.Stabilizer"] = "off";
            _params["root.Image.MotionDetection"] = "no";
            _params["root.Network.Bonjour.FriendlyName"] = name;
            _params["root.Network.SSH.Enabled"] = "no";
            _params["root.Network.eth0.IPAddress"] = ip.ToString();
            _params["root.Properties.API.HTTP.Version"] = "3";
            _params["root.Properties.Firmware.Version"] = Firmware;
            _params["root.Properties.Image.Format"] = "jpeg,mjpeg";
            _params["root.Properties.PTZ.PTZ"] = "no";
            _params["root.Properties.System.SerialNumber"] = Serial;
            _params["root.Properties.System.Soc"] = "Stand-in SoC";
            _params["root.Time.SyncSource"] = "NTP";
        }

        string CurrentPreset
        {
            get { return _presets.Where(p => p.InUse).Select(p => p.Name).FirstOrDefault() ?? ""; }
        }

        public bool AppRunning
        {
            get { lock (_lock) return _appRunning; }
        }

        public void Log(string category, string text)
        {
            lock (_lock)
            {
                _log.Add(new LogEntry { Utc = DateTime.UtcNow, Category = category, Text = text });
                if (_log.Count > MaxLog)
                    _log.RemoveRange(0, _log.Count - MaxLog);
            }
        }

        // ---------------- camera port ----------------

        /// <summary>
        /// "key=value" lines of the groups asked for (all when none), as param.cgi?action=list gives.
        /// </summary>
        public string ParamList(string groups)
        {
            var prefixes = (groups ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(g => "root." + g.Trim() + ".").ToList();
            var sb = new StringBuilder();
            lock (_lock)
                foreach (var p in _params.Where(p => prefixes.Count == 0 || prefixes.Any(x => p.Key.StartsWith(x, StringComparison.Ordinal))))
                    sb.Append(p.Key).Append('=').Append(p.Value).Append('\n');
            return sb.ToString();
        }

        public string Param(string name)
        {
            lock (_lock)
            {
                string key = name.StartsWith("root.") ? name : "root." + name;
                string value;
                return _params.TryGetValue(key, out value) ? key + "=" + value + "\n" : "# Error: Error -1 getting param in group '" + name + "'\n";
            }
        }

        /// <summary>
        /// param.cgi?action=update: only known parameters change; the reply is "OK" or an error.
        /// </summary>
        public string UpdateParams(IEnumerable<KeyValuePair<string, string>> values)
        {
            lock (_lock)
            {
                var list = values.ToList();
                foreach (var v in list)
                {
                    string key = v.Key.StartsWith("root.") ? v.Key : "root." + v.Key;
                    if (!_params.ContainsKey(key))
                        return "# Error: Error setting '" + v.Key + "' to '" + v.Value + "'!";
                }
                foreach (var v in list)
                    _params[v.Key.StartsWith("root.") ? v.Key : "root." + v.Key] = v.Value;
            }
            Log("param", "update " + string.Join(", ", values.Select(v => v.Key + "=" + v.Value)));
            return "OK";
        }

        public string ApplicationList()
        {
            lock (_lock)
                return "<reply result=\"ok\">\n <application Name=\"" + AppPackage + "\" NiceName=\"Parking Violation Detection\" Vendor=\"Ralvero\" Version=\""
                    + AppVersion + "\" ApplicationID=\"1001\" License=\"Valid\" LicenseExpirationDate=\"\" Status=\"" + (_appRunning ? "Running" : "Stopped")
                    + "\" ConfigurationPage=\"settings\" ValidationResult=\"\"/>\n</reply>";
        }

        /// <summary>
        /// applications/control.cgi: "OK", or the "Error: n" codes HttpVapix.VapixResponse knows.
        /// </summary>
        public string ControlApplication(string action, string package)
        {
            if (package != AppPackage)
                return "Error: 4";
            lock (_lock)
            {
                switch (action)
                {
                    case "start":
                        if (_appRunning)
                            return "Error: 6";
                        _appRunning = true;
                        break;
                    case "stop":
                        if (!_appRunning)
                            return "Error: 7";
                        _appRunning = false;
                        break;
                    case "restart":
                        _appRunning = true;
                        break;
                    default:
                        return "Error: 1";
                }
            }
            Log("app", action + " " + package);
            return "OK";
        }

        public void Restart()
        {
            lock (_lock)
            {
                _bootUtc = DateTime.UtcNow;
                _appRunning = true;
            }
            Log("system", "restart");
        }

        public byte[] Snapshot()
        {
            string preset;
            lock (_lock)
                preset = CurrentPreset;
            return Media.Jpeg(Name, preset, DateTime.UtcNow);
        }

        // ---------------- detection app ----------------

        public string Mask(string presetName)
        {
            lock (_lock)
            {
                string mask;
                return _masks.TryGetValue(presetName ?? CurrentPreset, out mask) ? mask : DefaultMask;
            }
        }

        /// <summary>
        /// Keeps the posted mask for the preset in use; returns null, or why it was refused.
        /// </summary>
        public string SetMask(string body)
        {
            XmlElement root = Parse(body);
            if (root == null || root.Name != "Mask")
                return "Error: the body is not a Mask document";
            string preset;
            lock (_lock)
            {
                preset = CurrentPreset;
                _masks[preset] = root.OuterXml;
            }
            Log("mask", "mask set" + (preset == "" ? "" : " for preset " + preset) + " (" + root.OuterXml.Length + " chars)");
            return null;
        }

        public string Config()
        {
            lock (_lock)
                return _config;
        }

        public string SetConfig(string body)
        {
            XmlElement root = Parse(body);
            if (root == null || !new[] { "Config", "Tuning", "TuningAid", "TuningAidSrv", "TuningRec", "TuningRecSrv" }.Contains(root.Name))
                return "Error: the body is not a Config document";
            lock (_lock)
                _config = root.OuterXml;
            Log("config", "config set (" + root.SelectNodes("//Par").Count + " parameters)");
            return null;
        }

        public void ResetToDefaults()
        {
            lock (_lock)
            {
                _masks.Clear();
                _config = DefaultConfig;
                _incidents.Clear();
            }
            Log("system", "reset to defaults");
        }

        public void TriggerIncident(string type, int lane, int durationSec)
        {
            lock (_lock)
            {
                _incidents.Add(new Incident { Type = type, Lane = lane, DurationSec = durationSec, Preset = CurrentPreset, StartUtc = DateTime.UtcNow });
                if (_incidents.Count > MaxIncidents)
                    _incidents.RemoveAt(0);
            }
            Log("incident", type + " lane " + lane + " for " + durationSec + " s");
        }

        public string PresetList(bool includeImage, bool includeMask)
        {
            List<Preset> presets;
            lock (_lock)
                presets = _presets.ToList();
            return Xml("PtzPresetList", w =>
            {
                w.WriteStartElement("List");
                foreach (Preset p in presets)
                {
                    w.WriteStartElement("PtzPreset");
                    w.WriteAttributeString("Name", p.Name);
                    w.WriteAttributeString("ID", XmlConvert.ToString(p.Id));
                    w.WriteAttributeString("InUse", XmlConvert.ToString(p.InUse));
                    w.WriteStartElement("Location");
                    w.WriteAttributeString("Pan", XmlConvert.ToString(p.Pan));
                    w.WriteAttributeString("Tilt", XmlConvert.ToString(p.Tilt));
                    w.WriteAttributeString("Zoom", XmlConvert.ToString(p.Zoom));
                    w.WriteEndElement();
                    if (includeMask)
                        w.WriteElementString("MaskBase64", Convert.ToBase64String(Encoding.UTF8.GetBytes(Mask(p.Name))));
                    if (includeImage)
                        w.WriteElementString("SnapshotBase64", Convert.ToBase64String(Media.Jpeg(Name, p.Name, DateTime.UtcNow)));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// An incident is ongoing (no stop time, DurationSec so far) until its duration has passed.
        /// </summary>
        public string IncidentList(bool includeImage, bool startedOnly, string root = "IncidentList")
        {
            List<Incident> incidents;
            lock (_lock)
                incidents = _incidents.ToList();
            DateTime now = DateTime.UtcNow;
            return Xml(root, w =>
            {
                w.WriteStartElement("List");
                foreach (Incident i in incidents)
                {
                    DateTime stop = i.StartUtc.AddSeconds(i.DurationSec);
                    bool ongoing = stop > now;
                    if (startedOnly && !ongoing)
                        continue;
                    w.WriteStartElement("Incident");
                    w.WriteElementString("IncType", i.Type);
                    w.WriteElementString("LaneId", XmlConvert.ToString(i.Lane));
                    w.WriteElementString("PtzPreset", i.Preset);
                    w.WriteElementString("StartDateTimeUtc", XmlConvert.ToString(i.StartUtc, XmlDateTimeSerializationMode.Utc));
                    w.WriteElementString("EventDateTimeUtc", XmlConvert.ToString(i.StartUtc, XmlDateTimeSerializationMode.Utc));
                    if (!ongoing)
                        w.WriteElementString("StopDateTimeUtc", XmlConvert.ToString(stop, XmlDateTimeSerializationMode.Utc));
                    w.WriteElementString("DurationSec", XmlConvert.ToString(ongoing ? (int)(now - i.StartUtc).TotalSeconds : i.DurationSec));
                    if (includeImage)
                        w.WriteElementString("Base64JPEGImage", Convert.ToBase64String(Media.Jpeg(Name, i.Preset, i.StartUtc)));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            });
        }

        public string Info()
        {
            return Xml("Info", w =>
            {
                w.WriteStartElement("TagList");
                Tag(w, "Name", "String", "string", Name);
                Tag(w, "ProductName", "String", "string", "Parking Violation Detection");
                Tag(w, "ProductVersion", "String", "string", AppVersion);
                Tag(w, "Ip", "String", "string", Ip.ToString());
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// LicenseValid is a boolean and the two statuses numbers, as Tag.Get*Status (Ralvero.Core.Types) reads them.
        /// </summary>
        public string Status()
        {
            long upSec;
            lock (_lock)
                upSec = (long)(DateTime.UtcNow - _bootUtc).TotalSeconds;
            return Xml("Status", w =>
            {
                w.WriteStartElement("TagList");
                Tag(w, "LicenseValid", "Boolean", "boolean", "true");
                Tag(w, "PtzStatus", "Int32", "int", "0");
                Tag(w, "ViewAreaStatus", "Int32", "int", "0");
                Tag(w, "UpTime", "Int64", "long", XmlConvert.ToString(upSec));
                w.WriteEndElement();
            });
        }

        static void Tag(XmlWriter w, string name, string dataType, string xsdType, string value)
        {
            w.WriteStartElement("Tag");
            w.WriteElementString("Name", name);
            w.WriteElementString("DataType", dataType);
            w.WriteStartElement("Value");
            w.WriteAttributeString("xsi", "type", XmlSchemaInstance, "xsd:" + xsdType);
            w.WriteString(value);
            w.WriteEndElement();
            w.WriteElementString("Category", "NA");
            w.WriteElementString("Protocol", "Http");
            w.WriteEndElement();
        }

        public string SubscriptionList()
        {
            return Xml("SubscriptionList", w => w.WriteElementString("Subscribers", ""));
        }

        // ---------------- logs and server report ----------------

        static string LogFileName(DateTime utc)
        {
            return utc.ToString("yyyy_MM_dd", CultureInfo.InvariantCulture) + "_01.csv";
        }

        /// <summary>
        /// The record of one UTC day as CSV (time;category;event), or null when there is no such file.
        /// </summary>
        public string LogFile(string fileName)
        {
            var sb = new StringBuilder("DateTimeUtc;Category;Event\r\n");
            bool any = false;
            lock (_lock)
                foreach (LogEntry e in _log.Where(e => LogFileName(e.Utc) == fileName))
                {
                    sb.Append(e.Utc.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append(';')
                      .Append(e.Category).Append(';').Append(e.Text.Replace(';', ',')).Append("\r\n");
                    any = true;
                }
            return any ? sb.ToString() : null;
        }

        List<string> LogFileNames()
        {
            lock (_lock)
                return _log.Select(e => LogFileName(e.Utc)).Distinct().ToList();
        }

        public string LogFileList()
        {
            var files = LogFileNames();
            return Xml("LogFileList", w =>
            {
                w.WriteStartElement("List");
                foreach (string f in files)
                {
                    DateTime first, last;
                    lock (_lock)
                    {
                        first = _log.First(e => LogFileName(e.Utc) == f).Utc;
                        last = _log.Last(e => LogFileName(e.Utc) == f).Utc;
                    }
                    w.WriteStartElement("LogFile");
                    w.WriteElementString("FileName", f);
                    w.WriteElementString("StartDateTimeUtc", XmlConvert.ToString(first, XmlDateTimeSerializationMode.Utc));
                    w.WriteElementString("StopDateTimeUtc", XmlConvert.ToString(last, XmlDateTimeSerializationMode.Utc));
                    w.WriteElementString("SizeMB", XmlConvert.ToString(Math.Round(Encoding.UTF8.GetByteCount(LogFile(f) ?? "") / 1048576.0, 6)));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// A .tar.gz of the device's identity, state and log files, and its file name.
        /// </summary>
        public KeyValuePair<string, byte[]> ServerReport()
        {
            DateTime now = DateTime.UtcNow;
            var files = new List<KeyValuePair<string, string>>();
            var info = new StringBuilder();
            Dictionary<string, string> masks;
            lock (_lock)
            {
                info.AppendLine("Name: " + Name).AppendLine("Model: " + Model).AppendLine("Serial: " + Serial)
                    .AppendLine("Firmware: " + Firmware).AppendLine("Application: " + AppPackage + " " + AppVersion + (_appRunning ? " running" : " stopped"))
                    .AppendLine("Address: " + Ip).AppendLine("Booted (UTC): " + _bootUtc.ToString("u", CultureInfo.InvariantCulture))
                    .AppendLine("Report (UTC): " + now.ToString("u", CultureInfo.InvariantCulture))
                    .AppendLine("Incidents: " + _incidents.Count).AppendLine("Log entries: " + _log.Count);
                foreach (var g in _log.Where(e => e.Category == "http").GroupBy(e => string.Join(" ", e.Text.Split(' ').Take(2)).Split('?')[0]))
                    info.AppendLine("  " + g.Key + ": " + g.Count());
                masks = _presets.Count == 0 ? new Dictionary<string, string> { { "", Mask("") } } : _presets.ToDictionary(p => p.Name, p => Mask(p.Name));
            }
            files.Add(new KeyValuePair<string, string>("report/device.txt", info.ToString()));
            foreach (var m in masks)
                files.Add(new KeyValuePair<string, string>("report/mask" + (m.Key == "" ? "" : "_" + m.Key.Replace(' ', '_')) + ".xml", m.Value));
            files.Add(new KeyValuePair<string, string>("report/config.xml", Config()));
            files.Add(new KeyValuePair<string, string>("report/incidents.xml", IncidentList(false, false)));
            files.Add(new KeyValuePair<string, string>("report/status.xml", Status()));
            foreach (string f in LogFileNames())
                files.Add(new KeyValuePair<string, string>("report/logs/" + f, LogFile(f)));
            string name = "ServerReport_" + Serial + "_" + now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".tar.gz";
            Log("system", "server report " + name);
            return new KeyValuePair<string, byte[]>(name, Media.TarGz(files, now));
        }

        // ---------------- helpers ----------------

        const string XmlSchemaInstance = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// A document shaped as XmlSerializer writes it, without the XML declaration.
        /// </summary>
        static string Xml(string root, Action<XmlWriter> body)
        {
            var sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement(root);
                w.WriteAttributeString("xmlns", "xsi", null, XmlSchemaInstance);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                body(w);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        static XmlElement Parse(string text)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(text);
                return doc.DocumentElement;
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
