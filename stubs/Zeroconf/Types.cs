// Stand-in for the Zeroconf package, written for this project: the option, result and host types
// Ralvero.Core.Discovery reads.
using System;
using System.Collections.Generic;

namespace Zeroconf
{
    /// <summary>
    /// A scan listens for ScanTime; the query is sent again Retries times, RetryDelay apart, within it.
    /// </summary>
    public abstract class ZeroconfOptions
    {
        public TimeSpan ScanTime { get; set; } = TimeSpan.FromSeconds(2);
        public int Retries { get; set; } = 2;
        public TimeSpan RetryDelay { get; set; } = TimeSpan.FromMilliseconds(500);
    }

    public class BrowseDomainsOptions : ZeroconfOptions
    {
    }

    public class ResolveOptions : ZeroconfOptions
    {
        public ResolveOptions(IEnumerable<string> protocols)
        {
            Protocols = new List<string>(protocols);
        }

        /// <summary>
        /// Service types to resolve, e.g. "_http._tcp.local."
        /// </summary>
        public IReadOnlyList<string> Protocols { get; }
    }

    /// <summary>
    /// A service type seen by the continuous browse.
    /// </summary>
    public class DomainService
    {
        public DomainService(string domain)
        {
            Domain = domain;
        }

        public string Domain { get; }
    }

    public class AdapterInformation
    {
        public AdapterInformation(string address, string name)
        {
            Address = address;
            Name = name;
        }

        public string Address { get; }
        public string Name { get; }
    }

    public interface IZeroconfHost
    {
        string DisplayName { get; }
        /// <summary>
        /// The first of IPAddresses, or null.
        /// </summary>
        string IPAddress { get; }
        IReadOnlyList<string> IPAddresses { get; }
        /// <summary>
        /// Keyed by service type.
        /// </summary>
        IReadOnlyDictionary<string, Service> Services { get; }
    }

    public class Service
    {
        /// <summary>
        /// The service type, e.g. "_http._tcp.local."
        /// </summary>
        public string Name { get; internal set; }
        public int Port { get; internal set; }
        /// <summary>
        /// The key=value strings of the TXT record.
        /// </summary>
        public IReadOnlyDictionary<string, string> Properties { get; internal set; }
    }

    internal class ZeroconfHost : IZeroconfHost
    {
        public string DisplayName { get; set; }
        public string IPAddress => IPAddresses.Count > 0 ? IPAddresses[0] : null;
        public IReadOnlyList<string> IPAddresses { get; set; }
        public Dictionary<string, Service> ServiceList { get; } = new Dictionary<string, Service>(StringComparer.OrdinalIgnoreCase);
        public IReadOnlyDictionary<string, Service> Services => ServiceList;
    }
}
