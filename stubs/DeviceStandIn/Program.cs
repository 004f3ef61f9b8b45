// Stand-in for the network cameras the programs manage, written for this project (no device is
// here). It plays one or more devices on loopback addresses (127.0.0.x): per device the camera
// port (param.cgi, applications, JPEG, MJPEG) and the detection-app port (mask, config, PTZ
// presets, incidents, logs, server report), both behind Basic authentication, and an mDNS answer
// for its "_telvonex-http._tcp" service on the loopback interface only. Nothing is sent beyond
// this machine. It stops after --minutes, on Ctrl+C or on a signal.
//
// mono DeviceStandIn.exe [--settings=FILE] [--device=IP[,NAME]]... [--user=root] [--password=pass]
//                        [--camera-port=80] [--app-port=8080] [--presets=Preset 1,Preset 2]
//                        [--app-version=2.1.0] [--minutes=480]
// A settings file holds the same options, one per line ("#" starts a comment).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                return Run(args);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is IOException)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
        }

        static int Run(string[] args)
        {
            var options = new List<KeyValuePair<string, string>>();
            ReadOptions(args, options);
            string user = Last(options, "user", "root");
            string password = Last(options, "password", "pass");
            int cameraPort = int.Parse(Last(options, "camera-port", "80"));
            int appPort = int.Parse(Last(options, "app-port", "8080"));
            double minutes = double.Parse(Last(options, "minutes", "480"), System.Globalization.CultureInfo.InvariantCulture);
            Device.AppVersion = Last(options, "app-version", Device.AppVersion);
            string[] presets = Last(options, "presets", "Preset 1,Preset 2").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            var specs = options.Where(o => o.Key == "device").Select(o => o.Value).ToList();
            if (specs.Count == 0)
                specs.AddRange(new[] { "127.0.0.2", "127.0.0.3" });

            var devices = new List<Device>();
            foreach (string spec in specs)
            {
                string[] parts = spec.Split(new[] { ',' }, 2);
                IPAddress ip = IPAddress.Parse(parts[0].Trim());
                if (!IPAddress.IsLoopback(ip) || ip.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    Console.Error.WriteLine("Not a 127.0.0.x address: " + ip);
                    return 2;
                }
                string name = parts.Length > 1 ? parts[1].Trim() : "Telvonex Camera " + ip.GetAddressBytes()[3];
                devices.Add(new Device(ip, name, presets));
            }

            var server = new Server(devices, cameraPort, appPort, user, password);
            var mdns = new MdnsResponder(devices, cameraPort);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };

            try
            {
                server.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot start: " + ex.Message);
                return 1;
            }
            try
            {
                mdns.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("No mDNS answers (port 5353): " + ex.Message);
            }

            foreach (Device d in devices)
                Console.WriteLine("{0}  \"{1}\"  camera http://{0}:{2}/  app http://{0}:{3}/  serial {4}", d.Ip, d.Name, cameraPort, appPort, d.Serial);
            Console.WriteLine("user \"{0}\", password \"{1}\"; stops in {2} min or on Ctrl+C", user, password, minutes);

            stop.WaitOne(TimeSpan.FromMinutes(minutes));
            mdns.Stop();
            server.Stop();
            Console.WriteLine("Stopped");
            return 0;
        }

        /// <summary>
        /// Options are "--key=value"; --settings reads a file of such lines in place.
        /// </summary>
        static void ReadOptions(IEnumerable<string> items, List<KeyValuePair<string, string>> options)
        {
            foreach (string raw in items)
            {
                string item = raw.Trim();
                if (item.Length == 0 || item.StartsWith("#"))
                    continue;
                if (item.StartsWith("--"))
                    item = item.Substring(2);
                int eq = item.IndexOf('=');
                if (eq <= 0)
                    throw new ArgumentException("Option without value: " + raw);
                string key = item.Substring(0, eq).Trim().ToLowerInvariant();
                string value = item.Substring(eq + 1).Trim();
                if (key == "settings")
                    ReadOptions(File.ReadAllLines(value), options);
                else
                    options.Add(new KeyValuePair<string, string>(key, value));
            }
        }

        static string Last(List<KeyValuePair<string, string>> options, string key, string fallback)
        {
            var found = options.Where(o => o.Key == key).ToList();
            return found.Count > 0 ? found[found.Count - 1].Value : fallback;
        }
    }
}
