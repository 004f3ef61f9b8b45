/*
 * Reads and writes per-monitor display and stream settings, each monitor having its own subkey
 * under HKEY_LOCAL_MACHINE named after its numeric id. Every accessor first calls GetMonitorKey,
 * which opens or creates that subkey for writing and applies an access rule to it, then reads or
 * writes one named value and closes the key. Getters convert the stored text to the return type
 * and fall back to a fixed default when the key or value is unusable; some also write that default
 * back, and others leave the value absent. Setters ignore failures. UpdateMonitorWatchDog stores a
 * UTC timestamp that MonitorWatchDogTimeOut later compares against a period built from
 * GetMonitorCheckPeriodSec.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Net;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine {
    public class VideoIpWallMonitors {
        #region Constants
        /// <summary>
        /// Used two ways: as the check period when none is stored, and as the fixed multiplier in
        /// the watchdog timeout.
        /// </summary>
        private const int DefaultMonitorCheckPeriodSec = 10;

        private const string DefMonitorName = "Monitor";

        private const string MonitorName = "MonitorName";
        private const string CameraName = "CameraName";
        private const string CameraId = "CameraId";

        private const string Mask = "Mask";
        private const string IncType = "IncType";

        private const string IncLaneId = "IncLaneId";
        private const string IncDirection = "IncDirection";
        private const string IncXpc = "IncX";
        private const string IncYpc = "IncY";

        private const string ArrowText = "ArrowText";

        private const string OsdTransparency = "OsdTransparency";
        private const string OsdTextTop = "OsdTextTop";
        private const string OsdTextBottom = "OsdTextBottom";
        private const string OsdMaskThickness = "OsdMaskThickness";
        private const string OsdMaskColor = "OsdMaskColor";
        private const string OsdArrowThickness = "OsdArrowThickness";
        private const string OsdArrowColor = "OsdArrowColor";

        private const string XmlStreamSettings = "XmlStreamSettings";
        private const string StreamPause = "StreamPause";

        private const string MonitorX = "MonitorX";
        private const string MonitorY = "MonitorY";
        private const string MonitorWidth = "MonitorWidth";
        private const string MonitorHeight = "MonitorHeight";
        private const string MonitorClosed = "MonitorClosed";
        private const string MonitorTimeToShow = "MonitorTimeToShow";
        private const string MonitorSimulBlock = "MonitorSimulBlock";

        private const string KeyMonitorCheckPeriodSec = "MonitorCheckPeriodSec";
        /// <summary>
        /// Value name that holds the watchdog timestamp, written in UTC by UpdateMonitorWatchDog.
        /// </summary>
        private const string KeyMonitorWD = "MonitorWD_Utc_";
        #endregion

        /// <summary>
        /// Returns the monitor's subkey opened for writing, creating it if it is absent, or null
        /// when anything throws. It builds a new RegistrySecurity holding a single allow rule with
        /// full control and applies it to the key on every call, so every get and set in this class
        /// depends on this step succeeding. Any exception, such as lacking rights to open the key
        /// or change its permissions, makes the method return null, and callers then return their
        /// default without touching the value.
        /// </summary>
        private static RegistryKey GetMonitorKey(int monitorId) {
            try {
                // The path is built from the id, for example monitorId 3 gives
                // "SOFTWARE\RALVERO\SYSTEM\VideoIpWall\Monitor3", and -1 gives "Monitor-1".
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\VideoIpWall\" + "Monitor" + monitorId.ToString(), true);
                if (regKey == null) {
                    regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\VideoIpWall\" + "Monitor" + monitorId.ToString());
                }
                var rSecurity = new RegistrySecurity();
                // A major version of 6 or higher grants the IIS_IUSRS group; earlier versions
                // grant the ASPNET account on the local host instead.
                if (System.Environment.OSVersion.Version.Major >= 6) { // VISTA ET STRONGER
                    // IIS_IUSRS
                    var cUsers = "IIS_IUSRS";
                    try {
                        // If the account cannot be resolved, the error is swallowed and the
                        // security object is applied without this rule.
                        rSecurity.AddAccessRule(new RegistryAccessRule(cUsers, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch { }
                }
                else {
                    var cMachine = Dns.GetHostName();
                    var account = cMachine + "\\ASPNET";
                    try {
                        rSecurity.AddAccessRule(new RegistryAccessRule(account, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch { }
                }
                // The permissions are rewritten on every call, not only when the key is created.
                regKey.SetAccessControl(rSecurity);
                return regKey;
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// A missing value makes GetValue return null, so ToString throws, and the catch block
        /// seeds "Monitor" as a string value and returns it. A key that cannot be opened returns
        /// "Monitor" without writing anything.
        /// </summary>
        public static string GetMonitorName(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return DefMonitorName;
            try {
                var data = regValue.GetValue(MonitorName).ToString();
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(MonitorName, DefMonitorName, RegistryValueKind.String);
                regValue.Close();
                return DefMonitorName;
            }
        }
        public static void SetMonitorName(int monitorId, string monitorName) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(MonitorName, monitorName, RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as GetMonitorName, with an empty string as both the seeded value and the
        /// fallback.
        /// </summary>
        public static string GetCameraName(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return "";

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.CameraName).ToString();
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.CameraName, "", RegistryValueKind.String);
                regValue.Close();
                return "";
            }
        }
        public static void SetCameraName(int monitorId, string cameraName) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.CameraName, cameraName, RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// The id is stored as a DWord and read back through ToString and int.Parse. A string value
        /// such as "12" therefore also parses to 12, while a missing or non-numeric value is
        /// replaced by the DWord 0 and 0 is returned.
        /// </summary>
        public static int GetCameraId(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return 0;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.CameraId).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.CameraId, 0, RegistryValueKind.DWord);
                regValue.Close();
                return 0;
            }
        }
        public static void SetCameraId(int monitorId, int cameraId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.CameraId, cameraId, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// An empty stored string means no mask and yields null. Otherwise the stored text is
        /// handed to CT_Mask with -1 as the first argument. A missing value is seeded with an empty
        /// string.
        /// </summary>
        public static CT_Mask GetMask(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return null;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.Mask).ToString();
                regValue.Close();
                if (data == "") return null;
                return new CT_Mask(-1, data);
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.Mask, "", RegistryValueKind.String);
                regValue.Close();
                return null;
            }
        }
        /// <summary>
        /// A null mask is stored as an empty string, which GetMask reads back as null; a non-null
        /// mask is stored as its ToXmlString text.
        /// </summary>
        public static void SetMask(int monitorId, CT_Mask mask) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                if (mask != null) regValue.SetValue(VideoIpWallMonitors.Mask, mask.ToXmlString(), RegistryValueKind.String);
                else regValue.SetValue(VideoIpWallMonitors.Mask, "", RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Works like GetMask: an empty string means null, and any other text is passed to the
        /// Aid.IncType string constructor.
        /// </summary>
        public static Aid.IncType GetIncType(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return null;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.IncType).ToString();
                regValue.Close();
                if (data != "") return new Aid.IncType(data);
                return null;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.IncType, "", RegistryValueKind.String);
                regValue.Close();
                return null;
            }
        }
        /// <summary>
        /// The setter stores incType.ToString(), which GetIncType later feeds back to the string
        /// constructor, and it stores null as an empty string.
        /// </summary>
        public static void SetIncType(int monitorId, Aid.IncType incType) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                if (incType == null) regValue.SetValue(VideoIpWallMonitors.IncType, "", RegistryValueKind.String);
                else regValue.SetValue(VideoIpWallMonitors.IncType, incType.ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// The lane id is a DWord with a default of 0; a missing or unparsable value is replaced by
        /// 0.
        /// </summary>
        public static int GetIncLaneId(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return 0;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.IncLaneId).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.IncLaneId, 0, RegistryValueKind.DWord);
                regValue.Close();
                return 0;
            }
        }
        public static void SetIncLaneId(int monitorId, int laneId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.IncLaneId, laneId, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Direction.NA() is the fallback both when the key cannot be opened and when the value is
        /// missing. In the missing case, its ToString text is also stored, so later reads build the
        /// direction from that text.
        /// </summary>
        public static Types.Mask.Direction GetIncDirection(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            Types.Mask.Direction defValue = Types.Mask.Direction.NA();
            if (regValue == null) return defValue;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.IncDirection).ToString();
                regValue.Close();
                return new Types.Mask.Direction(data);
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.IncDirection, defValue.ToString(), RegistryValueKind.String);
                regValue.Close();
                return defValue;
            }
        }
        /// <summary>
        /// A null direction throws inside the try block, so nothing is written.
        /// </summary>
        public static void SetIncDirection(int monitorId, Types.Mask.Direction direction) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.IncDirection, direction.ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// A missing value is seeded with an empty string. The setter also turns a null argument
        /// into an empty string, so this getter returns "" rather than null.
        /// </summary>
        public static string GetOsdArrowText(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return "";

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.ArrowText).ToString();
                regValue.Close();
                if (data == null) return "";
                return data;
            }
            catch {
                var data = "";
                regValue.SetValue(VideoIpWallMonitors.ArrowText, data, RegistryValueKind.String);
                regValue.Close();
                return data;
            }
        }
        public static void SetOsdArrowText(int monitorId, string arrowText) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                if (arrowText == null) regValue.SetValue(VideoIpWallMonitors.ArrowText, "", RegistryValueKind.String);
                else regValue.SetValue(VideoIpWallMonitors.ArrowText, arrowText, RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Falls back to -1 without writing anything back, so an unset value keeps reading as -1
        /// until SetIncXpc stores one. GetIncYpc behaves the same way.
        /// </summary>
        public static int GetIncXpc(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.IncXpc).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return -1;
            }
        }
        public static void SetIncXpc(int monitorId, int incX) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.IncXpc, incX, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        public static int GetIncYpc(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.IncYpc).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return -1;
            }
        }
        public static void SetIncYpc(int monitorId, int incY) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.IncYpc, incY, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Stored as a DWord, with 50 returned when the key or value is unusable. The default is
        /// not written back.
        /// </summary>
        public static int GetOsdTransparency(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return 50;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdTransparency).ToString();
                regValue.Close();
                return int.Parse(data);
            }
            catch {
                return 50;
            }
        }
        public static void SetOsdTransparency(int monitorId, int osdTransparency) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.OsdTransparency, osdTransparency, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Falls back to an empty string without seeding it; GetOsdTextBottom behaves the same way.
        /// </summary>
        public static string GetOsdTextTop(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return "";

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdTextTop).ToString();
                regValue.Close();
                return data;
            }
            catch {
                return "";
            }
        }
        public static void SetOsdTextTop(int monitorId, string osdText) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.OsdTextTop, osdText, RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        public static string GetOsdTextBottom(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return "";

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdTextBottom).ToString();
                regValue.Close();
                return data;
            }
            catch {
                return "";
            }
        }
        public static void SetOsdTextBottom(int monitorId, string osdText) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.OsdTextBottom, osdText, RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// The thickness is stored as text rather than a DWord (see the setter), and int.Parse
        /// reads it back. Missing or non-numeric text gives 1, which is not written back.
        /// </summary>
        public static int GetOsdMaskThickness(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return 1;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdMaskThickness).ToString();
                regValue.Close();
                return int.Parse(data);
            }
            catch {
                return 1;
            }
        }
        /// <summary>
        /// Written as a string value, unlike the DWord integers elsewhere in this class; the
        /// getter's int.Parse accepts either form.
        /// </summary>
        public static void SetOsdMaskThickness(int monitorId, int osdThickness) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.OsdMaskThickness, osdThickness.ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Same as GetOsdMaskThickness: text storage, a default of 1, and no seeding.
        /// </summary>
        public static int GetOsdArrowThickness(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return 1;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdArrowThickness).ToString();
                regValue.Close();
                return int.Parse(data);
            }
            catch {
                return 1;
            }
        }
        public static void SetOsdArrowThickness(int monitorId, int osdThickness) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.OsdArrowThickness, osdThickness.ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// The stored text is a color name. For example, "Red" gives Color.Red. Color.FromName does
        /// not throw on an unrecognised name; it returns a color whose ARGB value is 0. So the Red
        /// fallback applies only when the key or value is missing.
        /// </summary>
        public static Color GetOsdMaskColor(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return Color.Red;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdMaskColor).ToString();
                regValue.Close();
                return Color.FromName(data);
            }
            catch {
                return Color.Red;
            }
        }
        public static void SetOsdMaskColor(int monitorId, Color osdColor) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                // Only the known-color name is stored. A color built with Color.FromArgb(255, 0,
                // 0) is not a known color, so ToKnownColor gives 0, "0" is stored, and reading it
                // back yields an ARGB value of 0 rather than red.
                regValue.SetValue(VideoIpWallMonitors.OsdMaskColor, osdColor.ToKnownColor().ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Mirrors GetOsdMaskColor: the value is a name read through Color.FromName, with Red when
        /// the key or value is missing.
        /// </summary>
        public static Color GetOsdArrowColor(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return Color.Red;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.OsdArrowColor).ToString();
                regValue.Close();
                return Color.FromName(data);
            }
            catch {
                return Color.Red;
            }
        }
        public static void SetOsdArrowColor(int monitorId, Color osdColor) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.OsdArrowColor, osdColor.ToKnownColor().ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Returns the stored XML text as it is, without parsing it. A missing value is seeded with
        /// an empty string.
        /// </summary>
        public static string GetXmlStreamSettings(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return "";

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.XmlStreamSettings).ToString();
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.XmlStreamSettings, "", RegistryValueKind.String);
                regValue.Close();
                return "";
            }
        }
        public static void SetXmlStreamSettings(int monitorId, string xmlStreamSettings) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.XmlStreamSettings, xmlStreamSettings, RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// The flag is stored as bool.ToString text, "True" or "False". bool.Parse ignores case, so
        /// "true" also works. A missing or non-boolean value is replaced by "False", and false is
        /// returned.
        /// </summary>
        public static bool GetStreamPause(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return false;

            try {
                var data = regValue.GetValue(VideoIpWallMonitors.StreamPause).ToString();
                regValue.Close();
                return bool.Parse(data);
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.StreamPause, false.ToString(), RegistryValueKind.String);
                regValue.Close();
                return false;
            }
        }
        public static void SetStreamPause(int monitorId, bool pause) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.StreamPause, pause.ToString(), RegistryValueKind.String);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// The X, Y, Width and Height getters all fall back to -1 without writing anything back.
        /// The matching setters store DWords.
        /// </summary>
        public static int GetMonitorX(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorX).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return -1;
            }
        }
        public static void SetMonitorX(int monitorId, int monitorX) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.MonitorX, monitorX, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        public static int GetMonitorY(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorY).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return -1;
            }
        }
        public static void SetMonitorY(int monitorId, int monitorY) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.MonitorY, monitorY, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        public static int GetMonitorWidth(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorWidth).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return -1;
            }
        }
        public static void SetMonitorWidth(int monitorId, int monitorWidth) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.MonitorWidth, monitorWidth, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        public static int GetMonitorHeight(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorHeight).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return -1;
            }
        }
        public static void SetMonitorHeight(int monitorId, int monitorHeight) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.MonitorHeight, monitorHeight, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Seeds "False" when the value is missing or not a boolean.
        /// </summary>
        public static bool GetMonitorClosed(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return false;

            try {
                var data = bool.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorClosed).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.MonitorClosed, false.ToString(), RegistryValueKind.String);
                regValue.Close();
                return false;
            }
        }

        /// <summary>
        /// Consumes the stored value. A positive number is returned once and reset to 0, so stored
        /// 5 returns 5 and the next call returns 0. Zero or a negative number is returned and kept.
        /// A missing or unparsable value is replaced by 0 and -1 is returned, so the first read of
        /// a fresh monitor gives -1 and later reads give 0.
        /// </summary>
        public static int GetMonitorBlock(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return -1;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorSimulBlock).ToString());
                if (data > 0) regValue.SetValue(VideoIpWallMonitors.MonitorSimulBlock, 0, RegistryValueKind.DWord);
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.MonitorSimulBlock, 0, RegistryValueKind.DWord);
                regValue.Close();
                return -1;
            }
        }

        /// <summary>
        /// A missing value gives 100 seconds without being stored, so the setter is the only way to
        /// persist a value.
        /// </summary>
        public static int GetMonitorTimeToShow(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return 100; // 100 sec default value

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.MonitorTimeToShow).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.Close();
                return 100; // 100 sec default value
            }
        }
        public static void SetMonitorTimeToShow(int monitorId, int timeToShowSec) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.MonitorTimeToShow, timeToShowSec, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// A missing or unparsable value is replaced by the default of 10 as a DWord, so
        /// MonitorWatchDogTimeOut also seeds it when it calls this method.
        /// </summary>
        public static int GetMonitorCheckPeriodSec(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return DefaultMonitorCheckPeriodSec;

            try {
                var data = int.Parse(regValue.GetValue(VideoIpWallMonitors.KeyMonitorCheckPeriodSec).ToString());
                regValue.Close();
                return data;
            }
            catch {
                regValue.SetValue(VideoIpWallMonitors.KeyMonitorCheckPeriodSec, DefaultMonitorCheckPeriodSec, RegistryValueKind.DWord);
                regValue.Close();
                return DefaultMonitorCheckPeriodSec;
            }
        }
        public static void SetMonitorCheckPeriodSec(int monitorId, int checkPeriodSec) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return;
            try {
                regValue.SetValue(VideoIpWallMonitors.KeyMonitorCheckPeriodSec, checkPeriodSec, RegistryValueKind.DWord);
                regValue.Close();
            }
            catch { }
        }

        /// <summary>
        /// Returns true only after the current UTC timestamp, formatted by DateTimeConv, has been
        /// written. A key that cannot be opened, or a failed write, returns false.
        /// </summary>
        public static bool UpdateMonitorWatchDog(int monitorId) {
            RegistryKey regValue = GetMonitorKey(monitorId);
            if (regValue == null) return false;

            try {
                var dt = Types.Base.DateTimeConv.DateTimeToString(System.DateTime.UtcNow);
                regValue.SetValue(VideoIpWallMonitors.KeyMonitorWD, dt, RegistryValueKind.String);
                regValue.Close();
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Returns false for a monitor that was never stamped, because the null GetValue result
        /// throws on ToString and the exception is caught. Unparsable timestamps and failures to
        /// open the key also return false.
        /// </summary>
        public static bool MonitorWatchDogTimeOut(int monitorId ) {
            try {
                RegistryKey regValue = GetMonitorKey(monitorId);
                if (regValue== null)
                    return false;
                var dt = regValue.GetValue(VideoIpWallMonitors.KeyMonitorWD).ToString();
                regValue.Close();
                if (dt == null || dt == "")
                    return false;
                var time = Types.Base.DateTimeConv.StringToDateTime(dt);
                // The allowed age is the constant 10 multiplied by the stored check period. With
                // the default period of 10, a timeout is reported 100 seconds after the last
                // stamp; with a period of 3, after 30 seconds. Calling GetMonitorCheckPeriodSec
                // opens the key a second time.
                return (System.DateTime.UtcNow > time.AddSeconds(VideoIpWallMonitors.DefaultMonitorCheckPeriodSec * VideoIpWallMonitors.GetMonitorCheckPeriodSec(monitorId)));
            }
            catch {
                return false;
            }
        }
    }
}
