using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Ralvero.Core.Discovery;
using Ralvero.Core.Discovery.Types;
using Xunit;

namespace Apvd.Tests
{
    // Adding a device lists the cameras that mDNS discovery finds on loopback.
    public class DiscoveryTests
    {
        [Fact]
        public async Task FindsTheCameraAnnouncedOnLoopbackWithItsNameAndAddress()
        {
            using (Process device = TestSetup.StartStandIn("\"--device=127.0.0.41,Gate Camera\" --camera-port=18041 --app-port=18042"))
            {
                try
                {
                    IList<DiscoveredDevice> found = await new DiscoveryEngine(3, 2, 500, new CancellationTokenSource()).GetSmartCamDevicesAsync();
                    DiscoveredDevice camera = Assert.Single(found, d => d.IpAddress == "127.0.0.41");
                    Assert.Equal("Gate Camera", camera.Name);
                }
                finally
                {
                    device.Kill();
                }
            }
        }

        [Fact]
        public async Task ClosingTheFormStopsTheScanWithWhatWasFound()
        {
            var source = new CancellationTokenSource();
            var clock = Stopwatch.StartNew();
            Task<IList<DiscoveredDevice>> scan = new DiscoveryEngine(3, 2, 500, source).GetSmartCamDevicesAsync();
            // Cancelling after 300 ms must end the scan within 2 s, and the await must return a
            // list rather than throw; with no camera announced, that list is empty.
            source.CancelAfter(300);
            IList<DiscoveredDevice> devices = await scan;
            Assert.Empty(devices);
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(2), clock.Elapsed.ToString());
        }

        [Fact]
        public void TheAddressOutsideLinkLocalIsTheDevicesAddress()
        {
            var device = new DiscoveredDevice { IPAddresses = new List<string> { "169.254.10.2", "127.0.0.7" } };
            Assert.Equal("127.0.0.7", device.IpAddress);
            Assert.Null(new DiscoveredDevice().IpAddress);
        }
    }
}
