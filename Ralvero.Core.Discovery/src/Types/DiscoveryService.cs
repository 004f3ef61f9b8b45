/*
 * Describes one advertised network service and links back to its host device, building a log line
 * from the host's name and addresses.
 */
using System.Net;

namespace Ralvero.Core.Discovery.Types
{
    public class DiscoveryService
    {
        /// <summary>
        /// ToString dereferences Host, so it must be set before the service is printed.
        /// </summary>
        public DiscoveredDevice Host { get; set; }
        public string ServiceName { get; set; }
        public int Port { get; set; }
        public string Type { get; set; }
        public string Domain { get; set; }
        public uint InterfaceIndex { get; set; }
        public IPAddress Address { get; set; }
        public override string ToString()
        {
            string allIP = "";
            if (Host.IPAddresses != null)
            {
                for (int i = 0; i < Host.IPAddresses.Count; i++)
                {
                    allIP += (i == Host.IPAddresses.Count - 1) ? Host.IPAddresses[i] : Host.IPAddresses[i] + " - ";
                }
            }
            return string.Format("Device:{1}:{2} \"{0}\" - Service:{3}", Host.Name, allIP, Port, ServiceName);
        }
    }
}
