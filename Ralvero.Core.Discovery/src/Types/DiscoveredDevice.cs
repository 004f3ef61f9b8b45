/*
 * Holds one discovered network device, with its addresses, MAC, name, type and services, and
 * derives a preferred address and a one-line description.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Core.Discovery.Types
{
    public class DiscoveredDevice
    {
        public List<string> IPAddresses { get; set; }
        public string MacAddress { get; set; }
        public string IpAddress
        {
            get
            {
                string ip = null;
                if (IPAddresses != null && IPAddresses.Count > 0)
                {
                    string validIp = IPAddresses.FirstOrDefault(i => !i.StartsWith("169.254."));
                    if (validIp != null)
                    {
                        ip = validIp;
                    }
                    else
                    {
                        // Only link-local addresses remain, so this falls back to the first; a
                        // null or empty list leaves the result null.
                        ip = IPAddresses[0];
                    }
                }

                return ip;
            }
        }
        public string Name { get; set; }
        public DeviceType Type { get; set; }
        public List<DiscoveryService> Services { get; set; }
        public DiscoveredDevice()
        {
            // Services starts empty so callers can add to it directly, while IPAddresses is left
            // null until assigned.
            Services = new List<DiscoveryService>();
        }

        public override string ToString()
        {
            string allIP = "";
            if (IPAddresses != null)
            {
                for (int i = 0; i < IPAddresses.Count; i++)
                {
                    // The separator goes only between entries, so [a, b] gives "a - b".
                    allIP += (i == IPAddresses.Count - 1) ? IPAddresses[i] : IPAddresses[i] + " - ";
                }
            }          
            return string.Format("IP:{0} Mac:{1} Name:{2} Type:{3}", allIP, MacAddress, Name, Type);
        }
    }
}
