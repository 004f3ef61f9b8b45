/*
 * Drives a real camera through an IHttpConnector that OnSettingsChanged rebuilds from the current
 * settings. Poll checks the camera step by step, from reachability through the detection app being
 * installed, running and licensed to the app answering. It stops at the first failure with the
 * matching DeviceState, and only when all checks pass does it fetch status, presets, snapshot,
 * mask and config. Execute maps each command to one connector call and reports whether it
 * succeeded. Both copy _connector into a local first, so a settings change during a call cannot
 * switch connectors halfway through it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Ralvero.Core.Http.HttpConnector;
using Ralvero.Core.Http.XCam;
using Ralvero.Core.Syst;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Syst.Base;
using static Ralvero.Core.CameraDevice.Types;
using RegHttp = Ralvero.Core.Types.Reg.LocalMachine.Http;
using FileInfo = Ralvero.Core.Types.Syst.Base.FileInfo;

namespace Ralvero.Core.CameraDevice
{
    /// <summary>
    /// A Telvonex camera running the detection app, reached over HTTP through an IHttpConnector.
    /// </summary>
    public class CameraDeviceTelvonex : CameraDeviceBase
    {
        /// <summary>
        /// Replaced, never modified, on each settings change; poll, commands and CurrentMaskRequest
        /// all need it to be set.
        /// </summary>
        private IHttpConnector _connector;

        public CameraDeviceTelvonex(string appDataFolder) : base(appDataFolder)
        {
        }

        public CameraDeviceTelvonex(string appDataFolder, CameraDeviceProperties properties) : base(appDataFolder, properties)
        {
        }

        /// <summary>
        /// The camera is polled every 5000 ms.
        /// </summary>
        protected override int PollPeriodMSec
        {
            get { return 5000; }
        }

        protected override void OnSettingsChanged()
        {
            // Takes every connection value at once, so a change to any one of them produces a
            // whole new connector.
            _connector = new HttpConnector(IpAddress, HttpPort, HttpsPort, AcapHttpPort, User, Pwd, EnableSecureConnection);
        }

        public override void CurrentMaskRequest()
        {
            // A null answer keeps the mask already held.
            CT_Mask mask = _connector.GetMask(RegHttp.XCamTimeOutMSec);
            if (mask != null)
            {
                MaskFromCamera = mask;
            }
        }

        protected override void Poll(CancellationToken token)
        {
            IHttpConnector connector = _connector;
            try
            {
                // A failure arrives as a WebException. A 401 answer means the camera is up but
                // rejects the credentials; anything else, including no response at all, is
                // reported as NotJoinable.
                connector.PingDevice(RegHttp.VapixTimeOutMSec);
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                SetState(token, response != null && response.StatusCode == HttpStatusCode.Unauthorized ? EDeviceState.InvalidCredentials : EDeviceState.NotJoinable);
                return;
            }

            TelvonexCameraInfo info = connector.GetCameraInfo(RegHttp.VapixTimeOutMSec);
            if (token.IsCancellationRequested)
            {
                return;
            }
            // Stored before the app checks, so model and firmware show even when the app is
            // missing or stopped.
            SetCameraInfo(info);

            // The checks run in a fixed order, so an installed app that is both stopped and
            // unlicensed shows AppNotRunning, not InvalidLicense.
            TelvonexApplication app = FindDetectionApp(info);
            if (app == null)
            {
                SetState(token, EDeviceState.AppNotInstalled);
                return;
            }
            if (!app.IsRunning)
            {
                SetState(token, EDeviceState.AppNotRunning);
                return;
            }
            if (!app.IsValid)
            {
                SetState(token, EDeviceState.InvalidLicense);
                return;
            }
            // The app is installed, running and licensed but does not yet answer on its own port;
            // that case is shown as Initialization.
            if (!connector.PingApp(RegHttp.XCamTimeOutMSec))
            {
                SetState(token, EDeviceState.Initialization);
                return;
            }

            // All five fetches finish before any result is applied, and a cancellation after them
            // discards all of them.
            List<Tag> tags = connector.GetStatus(RegHttp.XCamTimeOutMSec);
            List<HttpXCamV21.PtzPreset> presets = connector.GetPtzPresetList(true, true, RegHttp.XCamTimeOutMSec);
            Image snapshot = connector.GetSnap(RegHttp.XCamTimeOutMSec);
            CT_Mask mask = connector.GetMask(RegHttp.XCamTimeOutMSec);
            Tuning config = connector.GetConfig(RegHttp.XCamTimeOutMSec);
            if (token.IsCancellationRequested)
            {
                return;
            }

            // Presets are taken exactly as returned, even null, while the snapshot, mask and
            // config keep their last values when a fetch gives null.
            PtzPresetListFromCamera = presets;
            if (snapshot != null)
            {
                Snapshot = snapshot;
            }
            if (mask != null)
            {
                MaskFromCamera = mask;
            }
            if (config != null)
            {
                PlainConfigFromCamera = config;
            }
            // Missing status from the app counts as Error; otherwise the state is derived from the
            // tags.
            DeviceState = tags == null ? EDeviceState.Error : StateFromStatus(tags);
        }

        /// <summary>
        /// Returns true only when the camera call succeeded; data stays null for commands that
        /// return nothing.
        /// </summary>
        protected override bool Execute(CameraDeviceCommandBase command, out object data)
        {
            IHttpConnector connector = _connector;
            int timeOut = RegHttp.XCamTimeOutMSec;
            data = null;

            if (command is CameraDeviceCommand_ImgRequest)
            {
                data = connector.GetSnap(timeOut);
                return data != null;
            }
            if (command is CameraDeviceCommand_EventListRequest)
            {
                // Incidents are fetched with their images, and each one is converted by
                // ToDeviceEvent.
                data = connector.GetIncidentList(true, timeOut).Select(ToDeviceEvent).ToList();
                return true;
            }
            if (command is CameraDeviceCommand_ResetToDefautRequest)
            {
                return connector.ResetToDefault(timeOut);
            }
            if (command is CameraDeviceCommand_SendMaskRequest)
            {
                CT_Mask mask = ((CameraDeviceCommand_SendMaskRequest)command).MaskToSend;
                if (!connector.SetMask(mask, timeOut))
                {
                    return false;
                }
                // The held mask changes only after the camera accepts the new one, and it is
                // stored as a clone of the mask sent.
                MaskFromCamera = mask.GetClone();
                return true;
            }
            if (command is CameraDeviceCommand_SendPlainConfigRequest)
            {
                Tuning config = ((CameraDeviceCommand_SendPlainConfigRequest)command).ConfigToSend;
                if (!connector.SetConfig(config, timeOut))
                {
                    return false;
                }
                PlainConfigFromCamera = config;
                return true;
            }
            if (command is CameraDeviceCommand_SimulateEventRequest)
            {
                var simulate = (CameraDeviceCommand_SimulateEventRequest)command;
                return connector.TriggerIncident(simulate.IncType, simulate.LaneId, simulate.DurationSec, timeOut);
            }
            if (command is CameraDeviceCommand_LogRequest)
            {
                // The newest log is the one with the latest stop time, with ties going to the last
                // file name in order. A missing or empty list gives null, and the command fails.
                HttpXCamV21.LogFile current = connector.GetLogFileList(timeOut)?.List
                    .OrderBy(f => f.StopDateTimeUtc).ThenBy(f => f.FileName).LastOrDefault();
                if (current == null)
                {
                    return false;
                }
                // The stream is closed once it has been read; the file name in the result is the
                // one requested, not the camera's own.
                using (Stream stream = connector.GetLogFile(new FileInfo { FileName = current.FileName }, timeOut))
                {
                    if (stream == null)
                    {
                        return false;
                    }
                    data = new CameraDeviceCommand_LogRequest.LogData
                    {
                        LogFileName = ((CameraDeviceCommand_LogRequest)command).FileName,
                        LogContent = new StreamReader(stream).ReadToEnd()
                    };
                }
                return true;
            }
            if (command is CameraDeviceCommand_DbgReportRequest)
            {
                // Uses the camera-level timeout, unlike the other commands here.
                data = connector.GetBugReport(RegHttp.VapixTimeOutMSec);
                return data != null;
            }
            // The status auto-switch is a simulator command.
            return false;
        }

        /// <summary>
        /// Keeps a cancelled poll from overwriting the state.
        /// </summary>
        private void SetState(CancellationToken token, EDeviceState state)
        {
            if (!token.IsCancellationRequested)
            {
                DeviceState = state;
            }
        }

        /// <summary>
        /// Times, lane and duration are copied as given. A missing preset becomes an empty name,
        /// and an empty or missing base64 image leaves Snapshot unset.
        /// </summary>
        private static DeviceEvent ToDeviceEvent(HttpXCamV21.Incident incident)
        {
            DeviceEvent deviceEvent = new DeviceEvent
            {
                StartTimeUtc = ToUtc(incident.StartDateTimeUtc),
                StopTimeUtc = ToUtc(incident.StopDateTimeUtc),
                LaneId = incident.LaneId,
                CounterSec = incident.DurationSec,
                PresetName = incident.PtzPreset ?? ""
            };
            if (!string.IsNullOrEmpty(incident.Base64JPEGImage))
            {
                deviceEvent.Snapshot = Imaging.BitmapFromBase64String(incident.Base64JPEGImage);
            }
            return deviceEvent;
        }
    }
}
