using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Ralvero.Core.Discovery;
using Ralvero.Core.Discovery.Types;
using Xunit;

namespace Apvd.Tests
{
    // Adding a device (D3) lists the cameras that mDNS discovery finds on loopback.
    public class DiscoveryTests
    {
        [Fact]
        public async Task FindsTheCameraAnnouncedOnLoopbackWithItsNameAndAddress()
        {
            string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(DiscoveryTests).Assembly.Location), "../../../stubs/DeviceStandIn/bin/Debug/DeviceStandIn.exe"));
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" \"--device=127.0.0.41,Gate Camera\" --camera-port=18041 --app-port=18042 --minutes=2")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process device = Process.Start(info))
            {
                try
                {
                    // The first line is printed once the device answers.
                    device.StandardOutput.ReadLine();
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
