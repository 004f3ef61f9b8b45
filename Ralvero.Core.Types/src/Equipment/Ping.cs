namespace Ralvero.Core.Types.Equipment
{
    /// <summary>
    /// ICMP reachability check of an equipment.
    /// </summary>
    public class Ping
    {
        private readonly System.Net.NetworkInformation.Ping _ping = new System.Net.NetworkInformation.Ping();

        /// <summary>
        /// True when the address answers within timeoutMSec; any error gives false.
        /// </summary>
        public bool SendTo(string ip, int timeoutMSec)
        {
            try
            {
                return _ping.Send(ip, timeoutMSec).Status == System.Net.NetworkInformation.IPStatus.Success;
            }
            catch
            {
                return false;
            }
        }
    }
}
