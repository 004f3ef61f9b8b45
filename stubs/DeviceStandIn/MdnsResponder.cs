// Stand-in for a network camera, written for this project: the mDNS / DNS-SD responder of the
// devices (RFC 6762/6763 wire format). It listens on 224.0.0.251:5353 joined on the loopback
// interface only, answers queries from 127.0.0.0/8 for "_services._dns-sd._udp.local.", the
// "_telvonex-http._tcp.local." service, its instances (SRV, TXT) and host names (A), and sends
// its answers only on loopback: back to the asker, or to the group on loopback when asked from
// port 5353.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using static Zeroconf.DnsMessage;

namespace DeviceStandIn
{
    public class MdnsResponder
    {
        public const string ServiceType = "_telvonex-http._tcp.local.";
        const string ServicesQuery = "_services._dns-sd._udp.local.";
        const ushort A = 1, PTR = 12, TXT = 16, SRV = 33, ANY = 255;
        const int Port = 5353, Ttl = 120;
        static readonly IPAddress Group = IPAddress.Parse("224.0.0.251");

        class Record
        {
            public string Name;
            public ushort Type;
            public byte[] Data;
        }

        readonly List<Device> _devices;
        readonly int _cameraPort;
        readonly Socket _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        volatile bool _stopping;

        public MdnsResponder(List<Device> devices, int cameraPort)
        {
            _devices = devices;
            _cameraPort = cameraPort;
        }

        public void Start()
        {
            _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _socket.Bind(new IPEndPoint(IPAddress.Any, Port));
            _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(Group, IPAddress.Loopback));
            _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
            _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastLoopback, true);
            new Thread(Loop) { IsBackground = true, Name = "mdns" }.Start();
        }

        public void Stop()
        {
            _stopping = true;
            _socket.Close();
        }

        void Loop()
        {
            var buffer = new byte[9000];
            while (!_stopping)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = _socket.ReceiveFrom(buffer, ref from);
                }
                catch (Exception)
                {
                    if (_stopping)
                        return;
                    continue;
                }
                var sender = (IPEndPoint)from;
                if (!IPAddress.IsLoopback(sender.Address))
                    continue;
                try
                {
                    byte[] reply = Answer(buffer, length, sender.Port != Port);
                    // The reply is sent at once. RFC 6762 describes a random 20–120 ms delay
                    // before answering with shared records such as PTR; this stub has no such
                    // delay.
                    if (reply != null)
                        _socket.SendTo(reply, sender.Port == Port ? new IPEndPoint(Group, Port) : sender);
                }
                catch (Exception ex)
                {
                    if (!(ex is IndexOutOfRangeException || ex is ArgumentException || ex is SocketException))
                        throw;
                }
            }
        }

        /// <summary>
        /// The response to a query, or null when it asks nothing this responder knows. A legacy
        /// unicast query (not from port 5353) gets its ID and questions back (RFC 6762 6.7).
        /// </summary>
        byte[] Answer(byte[] b, int length, bool legacy)
        {
            // Only the header and the question section are read. The answer section, where RFC
            // 6762 lets an asker list the records it already knows so the responder can leave them
            // out, is ignored here, so every matching record is sent again.
            if (length < 12 || (b[2] & 0x80) != 0)
                return null;
            int pos = 12;
            var questions = new List<KeyValuePair<string, ushort>>();
            for (int i = Read16(b, 4); i > 0; i--)
            {
                string name = ReadName(b, ref pos);
                // Only the question type is kept; the class field is skipped by the pos += 4. Its
                // top bit, which RFC 6762 uses to ask for a unicast reply, is never looked at, so
                // where the reply goes depends only on the source port.
                questions.Add(new KeyValuePair<string, ushort>(name, (ushort)Read16(b, pos)));
                pos += 4;
            }

            var all = Records();
            var answers = new List<Record>();
            foreach (var q in questions)
                answers.AddRange(all.Where(r => Same(r.Name, q.Key) && (q.Value == ANY || q.Value == r.Type) && !answers.Contains(r)));
            if (answers.Count == 0)
                return null;
            // Additional records: what the answers point to (instance SRV/TXT, then host A).
            var additional = new List<Record>();
            foreach (Record r in answers.Concat(additional).ToList())
                foreach (Record x in all.Where(x => r.Type == PTR && Target(r) != null && Same(x.Name, Target(r)) && (x.Type == SRV || x.Type == TXT)))
                    if (!answers.Contains(x) && !additional.Contains(x))
                        additional.Add(x);
            foreach (Record r in answers.Concat(additional).Where(r => r.Type == SRV).ToList())
                foreach (Record x in all.Where(x => x.Type == A && Same(x.Name, SrvTarget(r))))
                    if (!answers.Contains(x) && !additional.Contains(x))
                        additional.Add(x);

            var ms = new MemoryStream();
            Write16(ms, legacy ? Read16(b, 0) : 0);
            Write16(ms, 0x8400);
            Write16(ms, legacy ? questions.Count : 0);
            Write16(ms, answers.Count);
            Write16(ms, 0);
            Write16(ms, additional.Count);
            if (legacy)
                foreach (var q in questions)
                {
                    WriteName(ms, q.Key);
                    Write16(ms, q.Value);
                    Write16(ms, 1);
                }
            foreach (Record r in answers.Concat(additional))
            {
                WriteName(ms, r.Name);
                Write16(ms, r.Type);
                // Class 1 is written without the cache-flush bit, which RFC 6762 sets on unique
                // records (SRV, TXT, A) in responses.
                Write16(ms, 1);
                Write16(ms, 0);
                Write16(ms, legacy ? 10 : Ttl);
                Write16(ms, r.Data.Length);
                ms.Write(r.Data, 0, r.Data.Length);
            }
            return ms.ToArray();
        }

        List<Record> Records()
        {
            var list = new List<Record> { new Record { Name = ServicesQuery, Type = PTR, Data = Name(ServiceType) } };
            foreach (Device d in _devices)
            {
                string instance = d.Name.Replace('.', ' ') + "." + ServiceType;
                string host = d.HostName + ".local.";
                list.Add(new Record { Name = ServiceType, Type = PTR, Data = Name(instance) });

                var srv = new MemoryStream();
                Write16(srv, 0);
                Write16(srv, 0);
                Write16(srv, _cameraPort);
                byte[] target = Name(host);
                srv.Write(target, 0, target.Length);
                list.Add(new Record { Name = instance, Type = SRV, Data = srv.ToArray() });

                var txt = new MemoryStream();
                foreach (string t in new[] { "model=" + Device.Model, "serial=" + d.Serial, "app=" + Device.AppPackage + " " + Device.AppVersion })
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(t);
                    txt.WriteByte((byte)bytes.Length);
                    txt.Write(bytes, 0, bytes.Length);
                }
                list.Add(new Record { Name = instance, Type = TXT, Data = txt.ToArray() });
                list.Add(new Record { Name = host, Type = A, Data = d.Ip.GetAddressBytes() });
            }
            return list;
        }

        static string Target(Record ptr)
        {
            int pos = 0;
            return ReadName(ptr.Data, ref pos);
        }

        static string SrvTarget(Record srv)
        {
            int pos = 6;
            return ReadName(srv.Data, ref pos);
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a.TrimEnd('.'), b.TrimEnd('.'), StringComparison.OrdinalIgnoreCase);
        }

        static byte[] Name(string name)
        {
            var ms = new MemoryStream();
            WriteName(ms, name);
            return ms.ToArray();
        }
    }
}
