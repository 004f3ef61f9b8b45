using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;
using IncType = Ralvero.Core.Types.Aid.IncType;
using Version = Ralvero.Core.TypesBase.Syst.Base.Version;

namespace Apvd.Tests
{
    // The device stand-in playing one camera per test on 127.0.0.50-53 (camera port 18050, app port 18051).
    public sealed class DeviceStandInFixture : StandInFixture
    {
        public const int CameraPort = 18050, AppPort = 18051;

        public DeviceStandInFixture() : base(string.Concat(Enumerable.Range(50, 4).Select(i => "--device=127.0.0." + i + " ")) + "--camera-port=" + CameraPort + " --app-port=" + AppPort)
        {
        }
    }

    // The device layer (Ralvero.Core.CameraDevice) as the desktop jobs use it: a Telvonex camera over HTTP (the stand-in)
    // and the simulator, without network. Runs apart from the discovery tests (their default
    // collection), which its stand-in's mDNS answers would disturb.
    [Collection("Test collection for Apvd.Tests.DiscoveryTests")]
    public class DeviceLayerTests : IClassFixture<DeviceStandInFixture>
    {
        private static CameraDeviceTelvonex Camera(int device, string pwd = "pass")
        {
            return StandInCamera("127.0.0." + device, DeviceStandInFixture.CameraPort, DeviceStandInFixture.AppPort, "Camera " + device, pwd);
        }

        private static Tuple<CommandResponse, object> Answer(CameraDeviceBase device, CameraDeviceCommandBase command)
        {
            var answered = new ManualResetEvent(false);
            Tuple<CommandResponse, object> answer = null;
            command.OnResponse = (identifier, response, data) =>
            {
                Assert.Same(device, identifier);
                answer = Tuple.Create(response, data);
                answered.Set();
            };
            device.CommandRequest(command);
            Assert.True(answered.WaitOne(30000));
            return answer;
        }

        private static CT_Mask MaskWithLane(CameraDeviceBase device)
        {
            CT_Mask mask = device.MaskFromCamera.GetClone();
            mask.lanes.AddLane(new CT_Mask.CT_Lanes.CT_Lane { laneId = 1 });
            return mask;
        }

        // A saved camera is verified in the background and its row gets model, serial, app
        // version and snapshot; without a lane it asks for configuration.
        [Fact]
        public void MonitoredCameraShowsItsIdentityAndSnapshot()
        {
            CameraDeviceTelvonex camera = Camera(50);
            var raised = new List<string>();
            camera.PropertyChanged += (s, e) => { lock (raised) raised.Add(e.PropertyName); };
            camera.Start();
            try
            {
                PumpUntil(() => camera.DeviceState != EDeviceState.NotVerified && camera.Snapshot != null);
                Assert.Equal(EDeviceState.ConfigNeeded, camera.DeviceState);
                Assert.Equal("Telvonex TVX-PV200", camera.Model);
                Assert.Equal("TVX7F000032", camera.SerialNumber);
                Assert.True(camera.AppVersion == new Version("2.1.0"));
                Assert.False(camera.IsAcapDemoVersion());
                Assert.Equal(2, camera.PtzPresetListFromCamera.Count);
                Assert.Equal("Preset 1", camera.PtzPresetInUse.Name);
                lock (raised)
                {
                    Assert.Contains("DeviceState", raised);
                    Assert.Contains("Snapshot", raised);
                    Assert.Contains("CameraInfo", raised);
                }
            }
            finally
            {
                camera.Stop();
            }
        }

        // The mask saved in the mask form is taken by the camera, read back, kept in the
        // settings as text (support tool), and a lane makes the camera ready.
        [Fact]
        public void SavedMaskIsReadBackAndMakesTheCameraReady()
        {
            CameraDeviceTelvonex camera = Camera(51);
            camera.Start();
            try
            {
                PumpUntil(() => camera.DeviceState == EDeviceState.ConfigNeeded);
                Assert.True(Answer(camera, new CameraDeviceCommand_SendMaskRequest(camera, null, MaskWithLane(camera))).Item1.HasSucceeded);
                camera.CurrentMaskRequest();
                Assert.Equal(1, camera.MaskFromCamera.lanes.Lanes.Single().laneId);
                Assert.Equal(camera.MaskFromCamera.ToXmlString(), camera.DeviceSettings.StringMaskFromCamera);
                PumpUntil(() => camera.DeviceState == EDeviceState.Ready);
            }
            finally
            {
                camera.Stop();
            }
        }

        // A simulated parking violation shows in the camera's event list, ongoing.
        [Fact]
        public void SimulatedViolationShowsInTheEventList()
        {
            CameraDeviceTelvonex camera = Camera(52);
            Assert.True(Answer(camera, new CameraDeviceCommand_SimulateEventRequest(camera, null, IncType.PARKING_VIOLATION(), 1, 60)).Item1.HasSucceeded);
            var events = (List<DeviceEvent>)Answer(camera, new CameraDeviceCommand_EventListRequest(camera, null)).Item2;
            DeviceEvent violation = Assert.Single(events);
            Assert.Equal(1, violation.LaneId);
            Assert.Equal(EEventState.Ongoing, violation.EventState);
            Assert.Equal("Preset 1", violation.PresetName);
            Assert.True(Math.Abs((DateTime.UtcNow - violation.StartTimeUtc).TotalSeconds) < 30);
        }

        // Settings edited in maintenance are used at once; a wrong password shows as such,
        // and the ID follows the edited HTTP port.
        [Fact]
        public void EditedSettingsAreVerifiedAgain()
        {
            CameraDeviceTelvonex camera = Camera(53);
            camera.Start();
            try
            {
                PumpUntil(() => camera.DeviceState == EDeviceState.ConfigNeeded);
                camera.ApplySettings(new CameraDeviceSettings { IpAddress = camera.IpAddress, HttpPort = camera.HttpPort, AcapHttpPort = camera.AcapHttpPort, User = "root", Pwd = "wrong", Name = camera.Name, MaskFromCamera = camera.MaskFromCamera });
                PumpUntil(() => camera.DeviceState == EDeviceState.InvalidCredentials);

                camera.ApplySettings(new CameraDeviceSettings { IpAddress = camera.IpAddress, HttpPort = 18059, AcapHttpPort = camera.AcapHttpPort, User = "root", Pwd = "pass", Name = camera.Name, MaskFromCamera = camera.MaskFromCamera });
                Assert.Equal("127.0.0.53:18059-18051", camera.ID);
                PumpUntil(() => camera.DeviceState == EDeviceState.NotJoinable);
            }
            finally
            {
                camera.Stop();
            }
        }

        // The hidden simulator runs without network: pictures, events, mask, and the status
        // auto-switch walks through the states.
        [Fact]
        public void SimulatorPlaysADeviceWithoutNetwork()
        {
            var row = new CameraDeviceProperties { IpAddress = "127.0.0.1", Name = "Simulator1", DeviceType = EDeviceType.SIMULATOR, User = "root", Pwd = "root" };
            var simulator = new CameraDeviceSimulator(Path.GetTempPath(), row);
            simulator.Start();
            try
            {
                PumpUntil(() => simulator.Snapshot != null && simulator.DeviceState == EDeviceState.ConfigNeeded);
                Assert.Equal("Simulator", simulator.Model);
                Assert.True(Answer(simulator, new CameraDeviceCommand_SendMaskRequest(simulator, null, MaskWithLane(simulator))).Item1.HasSucceeded);
                PumpUntil(() => simulator.DeviceState == EDeviceState.Ready);

                Answer(simulator, new CameraDeviceCommand_SimulateEventRequest(simulator, null, IncType.PARKING_VIOLATION(), 1, 60));
                Assert.Equal(1, Assert.Single((List<DeviceEvent>)Answer(simulator, new CameraDeviceCommand_EventListRequest(simulator, null)).Item2).LaneId);

                Answer(simulator, new CameraDeviceCommand_AutoSwitchStatusRequest(simulator, null));
                PumpUntil(() => simulator.DeviceState == EDeviceState.StandBy, 5);
                PumpUntil(() => simulator.DeviceState == EDeviceState.Initialization, 5);
            }
            finally
            {
                simulator.Stop();
            }
        }

        // A command the camera does not know (the simulator's auto-switch) fails; a camera that
        // does not answer is not joinable.
        [Fact]
        public void UnansweredCameraIsNotJoinable()
        {
            CameraDeviceTelvonex camera = Camera(50);
            camera.ApplySettings(new CameraDeviceSettings { IpAddress = "127.0.0.50", HttpPort = 18058, AcapHttpPort = 18057, User = "root", Pwd = "pass" });
            Assert.False(Answer(camera, new CameraDeviceCommand_AutoSwitchStatusRequest(camera, null)).Item1.HasSucceeded);
            camera.Start();
            try
            {
                PumpUntil(() => camera.DeviceState == EDeviceState.NotJoinable);
            }
            finally
            {
                camera.Stop();
            }
        }
    }
}
