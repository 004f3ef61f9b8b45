// Stand-in for the Zeroconf package, written for this project: DNS-SD browse and resolve over
// multicast DNS (224.0.0.251:5353), sent on the loopback interface only, so nothing leaves this
// machine. Answers are taken from unicast replies to the query socket and from multicast replies
// heard on the loopback group; packets from outside 127.0.0.0/8 are ignored.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Zeroconf
{
    public static class ZeroconfResolver
    {
        const string ServicesQuery = "_services._dns-sd._udp.local.";
        const int MdnsPort = 5353;
        static readonly IPAddress MdnsGroup = IPAddress.Parse("224.0.0.251");

        /// <summary>
        /// The service types announced, each with the addresses of the responders that announce it.
        /// </summary>
        public static Task<ILookup<string, string>> BrowseDomainsAsync()
        {
            return BrowseDomainsAsync(new BrowseDomainsOptions(), null, CancellationToken.None);
        }

        /// <param name="callback">Called with (service type, responder address) for each answer</param>
        public static async Task<ILookup<string, string>> BrowseDomainsAsync(BrowseDomainsOptions options, Action<string, string> callback, CancellationToken cancellationToken)
        {
            var found = new List<KeyValuePair<string, string>>();
            await Scan(options, () => Questions(new[] { ServicesQuery }, DnsMessage.PTR), (from, records) =>
            {
                foreach (var r in records.Where(r => r.Type == DnsMessage.PTR && DnsMessage.Same(r.Name, ServicesQuery)))
                {
                    var pair = new KeyValuePair<string, string>(r.Target, from.ToString());
                    if (!found.Any(f => DnsMessage.Same(f.Key, pair.Key) && f.Value == pair.Value))
                    {
                        found.Add(pair);
                        callback?.Invoke(pair.Key, pair.Value);
                    }
                }
            }, cancellationToken);
            return found.ToLookup(f => f.Key, f => f.Value, StringComparer.OrdinalIgnoreCase);
        }

        public static Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(string protocol)
        {
            return ResolveAsync(new[] { protocol });
        }

        public static Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(IEnumerable<string> protocols)
        {
            return ResolveAsync(new ResolveOptions(protocols), null, CancellationToken.None);
        }

        /// <summary>
        /// Hosts offering the service types, one per SRV target host name: DisplayName is the instance
        /// name without its service type, IPAddresses come from the A records of the target.
        /// </summary>
        /// <param name="callback">Called for each host found</param>
        public static async Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(ResolveOptions options, Action<IZeroconfHost> callback, CancellationToken cancellationToken)
        {
            var types = options.Protocols.Select(DnsMessage.Fqdn).ToList();
            var records = new List<DnsRecord>();
            if (types.Count > 0)
                await Scan(options, () => ResolveQuestions(types, records), (from, answer) => records.AddRange(answer), cancellationToken);

            var hosts = new Dictionary<string, ZeroconfHost>(StringComparer.OrdinalIgnoreCase);
            foreach (var ptr in records.Where(r => r.Type == DnsMessage.PTR && types.Any(t => DnsMessage.Same(t, r.Name))))
            {
                var srv = records.FirstOrDefault(r => r.Type == DnsMessage.SRV && DnsMessage.Same(r.Name, ptr.Target));
                if (srv == null)
                    continue;
                ZeroconfHost host;
                if (!hosts.TryGetValue(srv.Target, out host))
                {
                    string instance = ptr.Target.EndsWith("." + ptr.Name, StringComparison.OrdinalIgnoreCase)
                        ? ptr.Target.Substring(0, ptr.Target.Length - ptr.Name.Length - 1) : ptr.Target;
                    host = new ZeroconfHost
                    {
                        DisplayName = instance,
                        IPAddresses = records.Where(r => r.Type == DnsMessage.A && DnsMessage.Same(r.Name, srv.Target))
                            .Select(r => r.Address.ToString()).Distinct().ToList()
                    };
                    hosts.Add(srv.Target, host);
                }
                var txt = records.FirstOrDefault(r => r.Type == DnsMessage.TXT && DnsMessage.Same(r.Name, ptr.Target));
                host.ServiceList[ptr.Name] = new Service
                {
                    Name = ptr.Name,
                    Port = srv.Port,
                    Properties = (txt?.Texts ?? new List<string>()).Where(t => t.Length > 0).Select(t => t.Split(new[] { '=' }, 2))
                        .GroupBy(p => p[0], StringComparer.OrdinalIgnoreCase)
                        .ToDictionary(g => g.Key, g => g.First().Length > 1 ? g.First()[1] : "", StringComparer.OrdinalIgnoreCase)
                };
            }
            foreach (var host in hosts.Values)
                callback?.Invoke(host);
            return hosts.Values.ToList<IZeroconfHost>();
        }

        /// <summary>
        /// Browses again and again while someone is subscribed; each round reports every service
        /// type seen once.
        /// </summary>
        public static IObservable<DomainService> BrowseDomainsContinuous()
        {
            return new DomainBrowser();
        }

        class DomainBrowser : IObservable<DomainService>
        {
            readonly List<IObserver<DomainService>> _observers = new List<IObserver<DomainService>>();
            CancellationTokenSource _stop;

            public IDisposable Subscribe(IObserver<DomainService> observer)
            {
                lock (_observers)
                {
                    _observers.Add(observer);
                    if (_stop == null)
                    {
                        _stop = new CancellationTokenSource();
                        var token = _stop.Token;
                        Task.Run(() => Run(token));
                    }
                }
                return new Unsubscriber(() =>
                {
                    lock (_observers)
                    {
                        _observers.Remove(observer);
                        if (_observers.Count == 0 && _stop != null)
                        {
                            _stop.Cancel();
                            _stop = null;
                        }
                    }
                });
            }

            async Task Run(CancellationToken token)
            {
                try
                {
                    while (!token.IsCancellationRequested)
                        await BrowseDomainsAsync(new BrowseDomainsOptions(), (domain, from) => Notify(o => o.OnNext(new DomainService(domain))), token);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    Notify(o => o.OnError(ex));
                }
            }

            void Notify(Action<IObserver<DomainService>> action)
            {
                IObserver<DomainService>[] observers;
                lock (_observers)
                    observers = _observers.ToArray();
                foreach (var o in observers)
                    action(o);
            }
        }

        class Unsubscriber : IDisposable
        {
            readonly Action _dispose;

            public Unsubscriber(Action dispose)
            {
                _dispose = dispose;
            }

            public void Dispose()
            {
                _dispose();
            }
        }

        static IList<KeyValuePair<string, ushort>> Questions(IEnumerable<string> names, ushort type)
        {
            return names.Select(n => new KeyValuePair<string, ushort>(n, type)).ToList();
        }

        /// <summary>
        /// PTR for the service types, then SRV for instances still without one and A for targets
        /// still without an address.
        /// </summary>
        static IList<KeyValuePair<string, ushort>> ResolveQuestions(List<string> types, List<DnsRecord> records)
        {
            var questions = Questions(types, DnsMessage.PTR);
            foreach (var ptr in records.Where(r => r.Type == DnsMessage.PTR && types.Any(t => DnsMessage.Same(t, r.Name))))
            {
                var srv = records.FirstOrDefault(r => r.Type == DnsMessage.SRV && DnsMessage.Same(r.Name, ptr.Target));
                if (srv == null)
                    questions.Add(new KeyValuePair<string, ushort>(ptr.Target, DnsMessage.SRV));
                else if (!records.Any(r => r.Type == DnsMessage.A && DnsMessage.Same(r.Name, srv.Target)))
                    questions.Add(new KeyValuePair<string, ushort>(srv.Target, DnsMessage.A));
            }
            return questions;
        }

        /// <summary>
        /// Sends the questions to the mDNS group on loopback, again Retries times RetryDelay apart,
        /// and hands each response received within ScanTime to onResponse (on the scan's thread).
        /// </summary>
        static Task Scan(ZeroconfOptions options, Func<IList<KeyValuePair<string, ushort>>> questions, Action<IPAddress, List<DnsRecord>> onResponse, CancellationToken token)
        {
            return Task.Run(() =>
            {
                using (var query = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                using (var group = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    query.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                    // Queries go out on the loopback interface only, where the Zeroconf library
                    // sends them on every usable network interface.
                    query.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
                    var listening = new List<Socket> { query };
                    try
                    {
                        group.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        group.Bind(new IPEndPoint(IPAddress.Any, MdnsPort));
                        group.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(MdnsGroup, IPAddress.Loopback));
                        listening.Add(group);
                    }
                    catch (SocketException)
                    {
                        // Port 5353 held without address reuse: only unicast replies are heard.
                    }

                    var buffer = new byte[9000];
                    var clock = Stopwatch.StartNew();
                    int sent = 0;
                    while (clock.Elapsed < options.ScanTime)
                    {
                        token.ThrowIfCancellationRequested();
                        if (sent <= options.Retries && clock.Elapsed.Ticks >= options.RetryDelay.Ticks * sent)
                        {
                            query.SendTo(DnsMessage.Query(questions()), new IPEndPoint(MdnsGroup, MdnsPort));
                            sent++;
                        }
                        var ready = new List<Socket>(listening);
                        Socket.Select(ready, null, null, 50000);
                        foreach (var socket in ready)
                        {
                            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                            int length = socket.ReceiveFrom(buffer, ref from);
                            var address = ((IPEndPoint)from).Address;
                            var records = IPAddress.IsLoopback(address) ? DnsMessage.ParseResponse(buffer.Take(length).ToArray()) : null;
                            if (records != null)
                                onResponse(address, records);
                        }
                    }
                }
            }, token);
        }
    }
}
