/*
 * Stands in for a camera entirely in memory. Poll fills in the camera info, a default config and a
 * freshly drawn snapshot, and Execute answers each command from local state instead of the
 * network. The simulated incidents, the log text and the auto-switch flag are shared by the poll
 * and command paths, so every read or write of them goes through _lock. Mask and config live in
 * base-class properties: send commands replace them and reset clears the mask. Each command is
 * logged before it is handled, so the log and debug-report answers include their own entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Syst.Base;
using static Ralvero.Core.CameraDevice.Types;

namespace Ralvero.Core.CameraDevice
{
    /// <summary>
    /// A device played in memory, without network: it draws its own pictures, keeps the mask it is
    /// sent, raises the incidents it is asked to simulate and keeps a log of what it did. Its
    /// status auto-switch walks through every device state, to show them in the device list.
    /// </summary>
    public class CameraDeviceSimulator : CameraDeviceBase
    {
        /// <summary>
        /// One simulated incident: when it began, its lane, how long it lasts and the picture drawn
        /// when it started.
        /// </summary>
        private class Incident
        {
            public DateTime StartUtc;
            public int LaneId;
            public int DurationSec;
            public Image Snapshot;
        }

        /// <summary>
        /// Guards _incidents, _log and _autoSwitchStatus, which both poll and command execution
        /// touch.
        /// </summary>
        private readonly object _lock = new object();
        private readonly List<Incident> _incidents = new List<Incident>();
        private readonly StringBuilder _log = new StringBuilder();
        /// <summary>
        /// Flipped by the auto-switch command and read once per poll under _lock.
        /// </summary>
        private bool _autoSwitchStatus;

        public CameraDeviceSimulator(string appDataFolder) : base(appDataFolder)
        {
        }

        public CameraDeviceSimulator(string appDataFolder, CameraDeviceProperties properties) : base(appDataFolder, properties)
        {
        }

        /// <summary>
        /// The simulator is polled every 2000 ms.
        /// </summary>
        protected override int PollPeriodMSec
        {
            get { return 2000; }
        }

        /// <summary>
        /// Works on the mask already held, so MaskFromCamera must be set before this is called; no
        /// request leaves the process.
        /// </summary>
        public override void CurrentMaskRequest()
        {
            // The simulator's mask is the one it holds; like a camera's, it lists the lane type and
            // incident the simulator detects (lane, parking violation).
            MaskFromCamera.possibleFunctions.AddPossibleIncident(Ralvero.Core.Types.Mask.LaneType.LANE(), Ralvero.Core.Types.Aid.IncType.PARKING_VIOLATION());
        }

        /// <summary>
        /// Rebuilds the camera info on every pass. The serial number is derived from Name, so a
        /// device named Lane1 reports SIM-Lane1, and the firmware is the assembly version cut to
        /// three parts, for example 2.4.1 from 2.4.1.0.
        /// </summary>
        protected override void Poll(CancellationToken token)
        {
            TelvonexCameraInfo info = new TelvonexCameraInfo
            {
                Model = "Simulator",
                SerialNumber = "SIM-" + Name,
                FirmwareVersion = GetType().Assembly.GetName().Version.ToString(3)
            };
            // A single application entry, running and licensed, so code that inspects the
            // installed apps finds one.
            info.Applications.Add(new TelvonexApplication
            {
                Name = "Simulator",
                NiceName = "Simulator",
                Vendor = "Ralvero",
                Version = info.FirmwareVersion,
                License = "Valid",
                LicenseExpirationDate = "",
                Status = "Running"
            });
            SetCameraInfo(info);
            // A config is created only once; a config sent later by command survives the following
            // polls.
            if (PlainConfigFromCamera == null)
            {
                PlainConfigFromCamera = new Tuning();
            }
            // Redrawn on every poll, so the clock text and the moving rectangle advance.
            Snapshot = Draw(DateTime.UtcNow);

            bool autoSwitch;
            // Copied under the lock so that the state step below uses one consistent value.
            lock (_lock)
            {
                autoSwitch = _autoSwitchStatus;
            }
            // A cancelled poll leaves the state untouched. Otherwise, with auto-switch on, the
            // state steps by integer value and wraps after NotVerified back to 0. With it off, the
            // state is StateFromStatus of an empty tag list.
            if (token.IsCancellationRequested)
            {
                return;
            }
            // Walks the states the device list shows, from Ready to NotVerified.
            DeviceState = autoSwitch ? (EDeviceState)(((int)DeviceState + 1) % ((int)EDeviceState.NotVerified + 1)) : StateFromStatus(new List<Tag>());
        }

        /// <summary>
        /// Handles every command from local state and returns true; only an unknown command type
        /// returns false, with data left null. The logged name is the command's type name with its
        /// CameraDeviceCommand_ prefix removed.
        /// </summary>
        protected override bool Execute(CameraDeviceCommandBase command, out object data)
        {
            data = null;
            Log(command.GetType().Name.Replace("CameraDeviceCommand_", ""));

            // A fresh picture drawn at the current time.
            if (command is CameraDeviceCommand_ImgRequest)
            {
                data = Draw(DateTime.UtcNow);
            }
            else if (command is CameraDeviceCommand_EventListRequest)
            {
                lock (_lock)
                {
                    // An incident gets a stop time only once its duration has passed; until then
                    // StopTimeUtc is DateTime.MinValue, and CounterSec counts the seconds so far,
                    // capped at the duration. Started 10 s ago with DurationSec 30, it gives
                    // MinValue and 10; after 45 s it gives start + 30 s and 30. Incidents stay in
                    // the list until reset.
                    data = _incidents.Select(i => new DeviceEvent
                    {
                        StartTimeUtc = i.StartUtc,
                        StopTimeUtc = DateTime.UtcNow < i.StartUtc.AddSeconds(i.DurationSec) ? DateTime.MinValue : i.StartUtc.AddSeconds(i.DurationSec),
                        LaneId = i.LaneId,
                        CounterSec = Math.Min(i.DurationSec, (int)(DateTime.UtcNow - i.StartUtc).TotalSeconds),
                        PresetName = "",
                        Snapshot = i.Snapshot
                    }).ToList();
                }
            }
            else if (command is CameraDeviceCommand_ResetToDefautRequest)
            {
                // Reset drops every simulated incident and replaces the mask with an empty one;
                // the config and the log are kept.
                lock (_lock)
                {
                    _incidents.Clear();
                }
                MaskFromCamera = new CT_Mask();
            }
            else if (command is CameraDeviceCommand_AutoSwitchStatusRequest)
            {
                lock (_lock)
                {
                    // Each request flips the flag, so a second request turns auto-switch off
                    // again.
                    _autoSwitchStatus = !_autoSwitchStatus;
                }
            }
            else if (command is CameraDeviceCommand_SendMaskRequest)
            {
                // A clone is stored, so the held mask is a separate object from the one in the
                // command. The config below, by contrast, is stored as the very object sent.
                MaskFromCamera = ((CameraDeviceCommand_SendMaskRequest)command).MaskToSend.GetClone();
            }
            else if (command is CameraDeviceCommand_SendPlainConfigRequest)
            {
                PlainConfigFromCamera = ((CameraDeviceCommand_SendPlainConfigRequest)command).ConfigToSend;
            }
            else if (command is CameraDeviceCommand_SimulateEventRequest)
            {
                var simulate = (CameraDeviceCommand_SimulateEventRequest)command;
                lock (_lock)
                {
                    // The incident starts now and keeps a picture drawn at this moment.
                    _incidents.Add(new Incident { StartUtc = DateTime.UtcNow, LaneId = simulate.LaneId, DurationSec = simulate.DurationSec, Snapshot = Draw(DateTime.UtcNow) });
                }
            }
            else if (command is CameraDeviceCommand_LogRequest)
            {
                lock (_lock)
                {
                    // The file name is echoed from the request; the content is the whole in-memory
                    // log, including this request's own line.
                    data = new CameraDeviceCommand_LogRequest.LogData { LogFileName = ((CameraDeviceCommand_LogRequest)command).FileName, LogContent = _log.ToString() };
                }
            }
            else if (command is CameraDeviceCommand_DbgReportRequest)
            {
                string log;
                lock (_lock)
                {
                    log = _log.ToString();
                }
                // The archive name is built from SerialNumber, for example
                // SIM-Lane1_report.tar.gz. It holds the mask as XML plus the log, and the caller
                // receives an open stream positioned at its start.
                data = new Tuple<string, Stream>(SerialNumber + "_report.tar.gz", TarGz(new Dictionary<string, string>
                {
                    { "mask.xml", MaskFromCamera.ToXmlString() },
                    { "log.csv", log }
                }));
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one CSV line per call: UTC time, device name and text, separated by semicolons
        /// and ended with CRLF.
        /// </summary>
        private void Log(string text)
        {
            lock (_lock)
            {
                _log.AppendFormat("{0:yyyy-MM-dd HH:mm:ss};{1};{2}\r\n", DateTime.UtcNow, Name, text);
            }
        }

        /// <summary>
        /// A road seen from above the lanes, with the device name and the time written on it.
        /// </summary>
        private Image Draw(DateTime utc)
        {
            // A 640 x 480 bitmap that the caller owns.
            Bitmap bmp = new Bitmap(640, 480);
            // Drawn on the UI thread: under Mono, text drawn on two threads at once can abort the process.
            Send(() =>
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 14f))
                {
                    g.Clear(Color.OliveDrab);
                    g.FillPolygon(Brushes.DimGray, new[] { new Point(260, 0), new Point(380, 0), new Point(640, 480), new Point(0, 480) });
                    // The red rectangle moves with the seconds of utc. At second 0 it is a 20 x 15
                    // box at (330, 0); at second 30, y is 240 and it is 60 x 45 at (360, 240).
                    int y = utc.Second * 8;
                    g.FillRectangle(Brushes.Firebrick, 330 + y / 8, y, 20 + y / 6, 15 + y / 8);
                    g.DrawString(Name + "  " + utc.ToString("yyyy-MM-dd HH:mm:ss") + " UTC", font, Brushes.White, 8, 450);
                }
            });
            return bmp;
        }

        /// <summary>
        /// A gzip-compressed tar archive of the given text files.
        /// </summary>
        private static Stream TarGz(Dictionary<string, string> files)
        {
            // leaveOpen is true, so disposing the gzip stream flushes the compressed data into
            // this stream without closing it.
            MemoryStream result = new MemoryStream();
            using (GZipStream gz = new GZipStream(result, CompressionMode.Compress, true))
            {
                // The modification time of every entry, in whole seconds of Unix time, later
                // written in octal.
                long mtime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
                foreach (var file in files)
                {
                    byte[] content = Encoding.UTF8.GetBytes(file.Value);
                    // Each entry starts with a 512-byte ustar header: the name at offset 0, mode,
                    // owner and group at 100, size, time, checksum and type from 124, and the
                    // magic at 257.
                    byte[] header = new byte[512];
                    Encoding.ASCII.GetBytes(file.Key).CopyTo(header, 0);
                    Encoding.ASCII.GetBytes("0000644\0" + "0000000\0" + "0000000\0").CopyTo(header, 100);
                    // Size and time are 11 octal digits plus a NUL; a 1000-byte file has size
                    // 00000001750. The eight spaces fill the checksum field while the sum is
                    // taken, and the 0 after them is the type flag of a regular file.
                    Encoding.ASCII.GetBytes(Convert.ToString(content.Length, 8).PadLeft(11, '0') + "\0" + Convert.ToString(mtime, 8).PadLeft(11, '0') + "\0" + "        0").CopyTo(header, 124);
                    Encoding.ASCII.GetBytes("ustar\000").CopyTo(header, 257);
                    // The checksum is the sum of all header bytes, taken while its own field is
                    // still spaces. It is then written as six octal digits, a NUL and a space over
                    // those spaces.
                    int sum = header.Sum(b => (int)b);
                    Encoding.ASCII.GetBytes(Convert.ToString(sum, 8).PadLeft(6, '0') + "\0 ").CopyTo(header, 148);
                    gz.Write(header, 0, 512);
                    gz.Write(content, 0, content.Length);
                    // The content is padded with zeros up to the next multiple of 512: 1000 bytes
                    // get 24, and 1024 bytes get none.
                    gz.Write(new byte[(512 - content.Length % 512) % 512], 0, (512 - content.Length % 512) % 512);
                }
                // Two zero blocks end the archive.
                gz.Write(new byte[1024], 0, 1024);
            }
            // Rewound so the caller reads from the start.
            result.Position = 0;
            return result;
        }
    }
}
