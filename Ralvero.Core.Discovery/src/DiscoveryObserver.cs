/*
 * Receives domains from a continuous Zeroconf browse, resolves each one's hosts in the background,
 * and hands the resulting services to OnDeviceServiceDiscovered subscribers. Subscribe stores the
 * subscription handle that Unsubscribe later disposes, so the two are meant to be called in that
 * order. Completion and error notifications are ignored.
 */
using Ralvero.Core.Discovery.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zeroconf;

namespace Ralvero.Core.Discovery
{
    public class DiscoveryObserver : IObserver<DomainService>
    {
        private IDisposable unsubscriber;

        public delegate void OnDeviceServiceDiscoveredHandler(List<DiscoveryService> service);

        public event OnDeviceServiceDiscoveredHandler OnDeviceServiceDiscovered;

        public virtual void Subscribe(IObservable<DomainService> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        /// <summary>
        /// Disposes the handle stored by Subscribe, which stops further domains from reaching
        /// OnNext.
        /// </summary>
        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }

        public void OnNext(DomainService value)
        {
            // With no handler attached, the domain is dropped without being resolved.
            if (OnDeviceServiceDiscovered != null)
            {
                // Resolution runs on the thread pool, so the handler is raised from a continuation
                // on a pool thread rather than on the thread that called OnNext.
                Task.Run(() =>
                {
                    return ResolveDomain(value.Domain);
                }).ContinueWith(x =>
                {
                    OnDeviceServiceDiscovered(x.Result);
                });
            }
        }

        public async Task<List<DiscoveryService>> ResolveDomain(string domain)
        {
            var responses = await ZeroconfResolver.ResolveAsync(domain);

            List<DiscoveryService> discoveredService = new List<DiscoveryService>();
            foreach (var resp in responses)
            {
                DiscoveredDevice device = new DiscoveredDevice
                {
                    IPAddresses = resp.IPAddresses.ToList(),
                    Name = resp.DisplayName
                };
                foreach (var svc in resp.Services)
                {
                    // The service name comes from the record's own Name, and every service from
                    // one response shares the device built for that response as its Host.
                    DiscoveryService discoveryService = new DiscoveryService
                    {
                        Host = device,
                        Port = svc.Value.Port,
                        ServiceName = svc.Value.Name
                    };
                    discoveredService.Add(discoveryService);
                }
            }

            return discoveredService;
        }
    }
}
