using Ralvero.Core.Discovery.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zeroconf;

namespace Ralvero.Core.Discovery
{
	/// <summary>
	/// Runs Zeroconf browse-then-resolve scans and turns the results into devices or services.
	/// One-shot calls each start a fresh scan, and continuous discovery is exposed as an observable
	/// provider.
	/// </summary>
	public class DiscoveryEngine : IDiscoveryEngine
	{
        private IObservable<DomainService> _provider;
        private System.Threading.CancellationTokenSource _cancellationTokenSource;
		/// <summary>
		/// These three settings only reach the cancellable scan behind GetSmartCamDevicesAsync. The
		/// other scans use the library's own timing.
		/// </summary>
		private int _scanTimeSec = 3;
        private int _retries = 2;
        private int _retryDelayMS = 500;

		public DiscoveryEngine()
        {
		}
        /// <summary>
        /// The token source is held, not copied, so cancelling it from outside stops the SmartCam
        /// scan. If it is null, the first GetSmartCamDevicesAsync call creates one.
        /// </summary>
        public DiscoveryEngine(int scanTime, int retries, int retryDelayMS, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            _scanTimeSec = scanTime;
            _retries = retries;
            _retryDelayMS = retryDelayMS;
            _cancellationTokenSource = cancellationTokenSource;
        }

		/// <summary>
		/// Retrieve all available Ralvero devices ip address
		/// </summary>
		/// <returns>List of device ip</returns>
		public Task<IList<string>> GetAllDevicesIpAddressAsync()
		{
			// Task.Run unwraps the async delegate, so the caller gets the list rather than a
			// nested task.
			return Task.Run(() =>
			{
				return DiscoverDevicesIp();
			});
		}


		/// <summary>
		/// Retrieve all available Ralvero devices
		/// </summary>
		/// <returns>List of DiscoveredDevice</returns>
		public Task<IList<DiscoveredDevice>> GetAllDevicesAsync()
		{
			return Task.Run(() =>
			{
				return DiscoverAllDevices(false);
			});
		}

		/// <summary>
		/// Retrieve all available Ralvero device services
		/// </summary>
		/// <returns>List of DiscoveryService</returns>
		public Task<IList<DiscoveryService>> GetAllDeviceServicesAsync()
		{
			return Task.Run(() =>
			{
				return DiscoverServicesAllDevices();
			});
		}

		/// <summary>
		/// Retrieve all available VideoTrak devices
		/// </summary>
		/// <returns>List of DiscoveredDevice</returns>
		public Task<IList<DiscoveredDevice>> GetVideoTrakDevicesAsync()
		{
			return Task.Run(() =>
			{
				return DiscoverDevices(DeviceType.VIDEOTRAK());
			});
		}

		/// <summary>
		/// Retrieve all available SmartCam devices
		/// </summary>
		/// <returns>List of DiscoveredDevice</returns>
		public Task<IList<DiscoveredDevice>> GetSmartCamDevicesAsync()
		{
            // DiscoverDevicesAsync reads IsCancellationRequested, so the source must exist before
            // the task starts. The same source then serves every later call on this engine.
            if(_cancellationTokenSource == null)
            {
                _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            }
			// Because the token is passed here too, a source that is already cancelled gives a
			// cancelled task and the scan never runs.
			return Task.Run(() =>
			{
				return DiscoverDevicesAsync(DeviceType.AXISCAM());
			}, _cancellationTokenSource.Token);
		}

		/// <summary>
		/// Retrieve all available xCam devices
		/// </summary>
		/// <returns>List of DiscoveredDevice</returns>
		public Task<IList<DiscoveredDevice>> GetXCamDevicesAsync()
		{
			return Task.Run(() =>
			{
				return DiscoverDevices(DeviceType.XCAM());
			});
		}

		/// <summary>
		/// Retrieve all available xCom devices
		/// </summary>
		/// <returns>List of DiscoveredDevice</returns>
		public Task<IList<DiscoveredDevice>> GetXComDevicesAsync()
		{
			return Task.Run(() =>
			{
				return DiscoverDevices(DeviceType.XCOM());
			});
		}

		/// <summary>
		/// Retrieve all available Ralvero devices continuously 
		/// </summary>
		public void GetDevicesContinuous()
        {
			// Each call replaces the provider. Observers already subscribed stay on the previous
			// one.
			_provider = ZeroconfResolver.BrowseDomainsContinuous();
            System.Console.WriteLine("Provider started");
        }

        /// <summary>
        /// Subscribes the observer to the continuous discovery provider
        /// </summary>
        /// <param name="observer">Observer notified when device services are discovered</param>
        public void Subscribe(DiscoveryObserver observer)
        {
            // Calling this before GetDevicesContinuous does nothing and raises no error.
            if(_provider != null)
            {
                System.Console.WriteLine("Observer added. Subscribing..");
                observer.Subscribe(_provider);
            }
        }


        /// <summary>
        /// Retrieve all Ralvero devices ip address
        /// </summary>
        /// <returns>List of Device IPAddress</returns>
        private async Task<IList<string>> DiscoverDevicesIp()
		{
			List<string> ipAddresses = new List<string>();
			var resultDomain = await ZeroconfResolver.BrowseDomainsAsync();

			// Only the primary IPAddress of each response is kept, compared as exact strings. A
			// host seen in two domains is listed once.
			var responses = await ZeroconfResolver.ResolveAsync(resultDomain.Select(g => g.Key));
			foreach (var resp in responses)
			{
				if (!ipAddresses.Any(i => i == resp.IPAddress))
					ipAddresses.Add(resp.IPAddress);
			}
			return ipAddresses;
        }

        #region private methods

        /// <summary>
        /// Retrieve all Ralvero devices filtered by device type
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="allowDuplicatedDevices">Allow multiple devices providing the same service</param>
        /// <returns></returns>
        private async Task<IList<DiscoveredDevice>> DiscoverDevices(DeviceType deviceType, bool allowDuplicatedDevices)
		{
			List<DiscoveredDevice> output = new List<DiscoveredDevice>();
			IList<DiscoveryService> services = await DiscoverServicesAllDevices();

			foreach (DiscoveryService s in services)
			{
                // Devices are keyed by host name only, so two hosts with the same display name
                // merge into one entry.
                bool deviceAlreadyDiscovered = output.Any(d => d.Name == s.Host.Name);

                if (allowDuplicatedDevices || !deviceAlreadyDiscovered)
				{
					//add device
					DiscoveredDevice d = new DiscoveredDevice
					{
						Name = s.Host.Name,
						IPAddresses = s.Host.IPAddresses.ToList(),
						MacAddress = s.Host.MacAddress,
						Type = deviceType
					};
					output.Add(d);
				}

				// Services always attach to the first entry with this name. With duplicates
				// allowed, later entries for the same host get no services from this loop.
				DiscoveredDevice dev = output.FirstOrDefault(d => d.Name == s.Host.Name);

				if (dev != null)
				{
					//add device service
					DiscoveryService ds = new DiscoveryService
					{
						ServiceName = s.ServiceName,
						Port = s.Port
					};
					dev.Services.Add(ds);
				}
			}

			// The match is a substring test on the lowercased service name, e.g. pattern "telvonex"
			// keeps "_telvonex-video._tcp.local.". A null type skips filtering. An empty pattern
			// matches every name, so it keeps every entry that has at least one service.
			if (deviceType != null)
				output = output.Where(d => d.Services.Any(s => s.ServiceName.ToLower().Contains(deviceType.Pattern))).ToList();

			return output;
		}

        /// <summary>
        /// Retrieve all Ralvero devices filtered by device type
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="allowDuplicatedDevices">Allow multiple devices providing the same service</param>
        /// <returns></returns>
        private async Task<IList<DiscoveredDevice>> DiscoverDevicesAsync(DeviceType deviceType, bool allowDuplicatedDevices)
        {
            List<DiscoveredDevice> output = new List<DiscoveredDevice>();
            IList<DiscoveryService> services = await DiscoverServicesAllDevicesAsync();

            foreach (DiscoveryService s in services)
            {
                // Checked once per service. On cancellation, the devices built so far are still
                // filtered and returned.
                if(_cancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }
                bool deviceAlreadyDiscovered = output.Any(d => d.Name == s.Host.Name);

                if (allowDuplicatedDevices || !deviceAlreadyDiscovered)
                {
                    //add device
                    DiscoveredDevice d = new DiscoveredDevice
                    {
                        Name = s.Host.Name,
                        IPAddresses = s.Host.IPAddresses.ToList(),
                        MacAddress = s.Host.MacAddress,
                        Type = deviceType
                    };
                    output.Add(d);
                }

                DiscoveredDevice dev = output.FirstOrDefault(d => d.Name == s.Host.Name);

                if (dev != null)
                {
                    //add device service
                    DiscoveryService ds = new DiscoveryService
                    {
                        ServiceName = s.ServiceName,
                        Port = s.Port
                    };
                    dev.Services.Add(ds);
                }
            }

            if (deviceType != null)
                output = output.Where(d => d.Services.Any(s => s.ServiceName.ToLower().Contains(deviceType.Pattern))).ToList();

            return output;
        }

        /// <summary>
        /// Retrieve all Ralvero devices
        /// </summary>
        /// <param name="allowDuplicatedDevices">Allow multiple devices providing the same service</param>
        /// <returns></returns>
        private async Task<IList<DiscoveredDevice>> DiscoverAllDevices(bool allowDuplicatedDevices)
		{
			// Duplicates are off here, so the result has one entry per host name with all of its
			// services.
			return await DiscoverDevices(null, allowDuplicatedDevices);
		}

		/// <summary>
		/// Retrieve all Ralvero devices filtered by device type
		/// </summary>
		/// <param name="deviceType"></param>
		/// <returns></returns>
		private async Task<IList<DiscoveredDevice>> DiscoverDevices(DeviceType deviceType)
		{
			// Duplicates are on, so entries for a host beyond the first carry no services and the
			// type filter drops them.
			return await DiscoverDevices(deviceType, true);
		}


        /// <summary>
        /// Retrieve all Ralvero devices filtered by device type
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        private async Task<IList<DiscoveredDevice>> DiscoverDevicesAsync(DeviceType deviceType)
        {
            return await DiscoverDevicesAsync(deviceType, true);
        }

        /// <summary>
        /// Retrieve all Ralvero services services
        /// </summary>
        /// <returns></returns>
        private async Task<IList<DiscoveryService>> DiscoverServicesAllDevices()
		{
			List<DiscoveryService> discoveredService = new List<DiscoveryService>();

            //1.Find all available domains hosting Ralvero services
            var resultDomain = await ZeroconfResolver.BrowseDomainsAsync();

			//2.Get all hosts for each domains
			var responses = await ZeroconfResolver.ResolveAsync(resultDomain.Select(g => g.Key));
			foreach (var resp in responses)
			{
				// Only the name and addresses are set, so the MacAddress copied later is whatever
				// this object starts with.
				DiscoveredDevice device = new DiscoveredDevice
				{
					Name = resp.DisplayName,
					IPAddresses = resp.IPAddresses.ToList()
				};

				foreach (var svc in resp.Services)
				{
					// The service name is the key of the resolved Services dictionary.
					discoveredService.Add(new DiscoveryService
					{
						Host = device,
						ServiceName = svc.Key,
						Port = svc.Value.Port
					});
				}
			}

            return discoveredService;
		}

        /// <summary>
        /// Retrieve all Ralvero services services
        /// </summary>
        /// <returns></returns>
        private async Task<IList<DiscoveryService>> DiscoverServicesAllDevicesAsync()
        {
            List<DiscoveryService> discoveredService = new List<DiscoveryService>();

            // Both cancellation and failure are logged and swallowed. The caller gets whatever was
            // collected, often an empty list, and cannot tell these apart from an empty network.
            try
            {
                System.Console.WriteLine("BrowseDomainsAsync Start");
                //1.Find all available domains hosting Ralvero services
                var resultDomain = await ZeroconfResolver.BrowseDomainsAsync(new BrowseDomainsOptions()
                {
                    ScanTime = TimeSpan.FromSeconds(_scanTimeSec),
                    Retries = _retries,
                    RetryDelay = TimeSpan.FromMilliseconds(_retryDelayMS)
                },
                 null,
                _cancellationTokenSource.Token);

                System.Console.WriteLine("BrowseDomainsAsync Done");
                System.Console.WriteLine("ResolveAsync Start");

                //2.Get all hosts for each domains
                var responses = await ZeroconfResolver.ResolveAsync(new ResolveOptions(resultDomain.Select(g => g.Key))
                {
                    ScanTime = TimeSpan.FromSeconds(_scanTimeSec),
                    Retries = _retries,
                    RetryDelay = TimeSpan.FromMilliseconds(_retryDelayMS)
                },
                null,
                _cancellationTokenSource.Token);
                System.Console.WriteLine("ResolveAsync Done");
                foreach (var resp in responses)
                {
                    DiscoveredDevice device = new DiscoveredDevice
                    {
                        Name = resp.DisplayName,
                        IPAddresses = resp.IPAddresses.ToList()
                    };

                    foreach (var svc in resp.Services)
                    {
                        discoveredService.Add(new DiscoveryService
                        {
                            Host = device,
                            ServiceName = svc.Key,
                            Port = svc.Value.Port
                        });
                        System.Console.WriteLine("New discovery service added");
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                System.Console.WriteLine("Discovery Cancelled:\n {0}", ex.Message);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Discovery Failed:\n {0}", ex.Message);
            }
            return discoveredService;
        }

        /// <summary>
        /// Not used at the moment
        /// </summary>
        private void Publish()
		{
			var RalveroHost = System.Net.Dns.GetHostEntry("127.0.0.1");

			var network = new AdapterInformation("127.0.0.1", "local");
		}

        #endregion private methods

    }
}
