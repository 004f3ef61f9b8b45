/*
 * Declares the contract for a device discovery engine. It offers one-shot async queries for all
 * devices, their IP strings, or devices filtered by family, plus a continuous discovery mode and
 * observer subscription.
 */
using Ralvero.Core.Discovery.Types;
using Zeroconf;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Ralvero.Core.Discovery
{
    public interface IDiscoveryEngine
    {
        Task<IList<string>> GetAllDevicesIpAddressAsync();
        Task<IList<DiscoveredDevice>> GetAllDevicesAsync();
        Task<IList<DiscoveredDevice>> GetVideoTrakDevicesAsync();
        Task<IList<DiscoveredDevice>> GetSmartCamDevicesAsync();
        Task<IList<DiscoveredDevice>> GetXCamDevicesAsync();
        Task<IList<DiscoveredDevice>> GetXComDevicesAsync();
        void GetDevicesContinuous();
        void Subscribe(DiscoveryObserver observer);
    }
}
