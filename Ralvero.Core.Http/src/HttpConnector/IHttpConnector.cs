/*
 * Declares the operations a device connection offers over HTTP: reachability checks, snapshot,
 * mask and tuning read and write, PTZ presets, camera and application info, application and
 * hardware control, incidents, status tags and log retrieval. Apart from NeedUpdate, no member
 * takes an address or credentials, so an implementation must hold its target device itself.
 */
namespace Ralvero.Core.Http.HttpConnector
{
    using System;
    using System.IO;
    using System.Collections.Generic;

    using Ralvero.Core.Http.Vapix;
    using Ralvero.Core.Http.XCam;

    using Ralvero.Core.Types;
    using static Ralvero.Core.Types.Aid;
    using Ralvero.Core.TypesBase.Syst.Base;
    using Ralvero.Core.Types.Syst.Base;

    public interface IHttpConnector
    {
        int VapixPort { get; }
        int AppPort { get; }
        /// <summary>
        /// The only member given a full set of connection parameters, ports, credentials, version
        /// and application name, rather than using the connection the implementation already holds.
        /// </summary>
        bool NeedUpdate(string ip, int httpPort, int httpsPort, int appPort, string user, string pwd, TypesBase.Syst.Base.Version version, bool useSecureConnection, string appName);
        /// <summary>
        /// Every operation from here down takes its own timeout in milliseconds per call.
        /// </summary>
        bool PingApp(int timeOutMSec);
        bool PingDevice(int timeOutMSec);
        System.Drawing.Image GetSnap(int timeOutMSec);
        Types.CT_Mask GetMask(int timeOutMSec);
        Tuning GetConfig(int timeOutMSec);
        List<HttpXCamV21.PtzPreset> GetPtzPresetList(bool includeImage, bool includeMask, int timeOutMSec);
        TelvonexCameraInfo GetCameraInfo(int timeOutMSec);
        List<TelvonexApplication> ListTelvonexApplication(int timeOutMSec);
        List<Tag> GetStatus(int timeOutMSec);
        HttpVapix.VapixResponse StartApplication(string package, int timeOutMSec);
        HttpVapix.VapixResponse StopApplication(string package, int timeOutMSec);
        HttpVapix.VapixResponse RestartApplication(string package, int timeOutMSec);
        HttpVapix.VapixResponse RestartHardware(int timeOutMSec);
        bool SetMask(Types.CT_Mask mask, int timeOutMSec);
        bool SetConfig(Tuning cfg, int timeOutMSec);
        bool TriggerIncident(Types.Aid.IncType incType, int laneId, int durationSec, int timeOutMSec);
        List<HttpXCamV21.Incident> GetIncidentList(bool includeImage, int timeOutMSec);
        Stream GetLogFile(Types.Syst.Base.FileInfo file, int timeOutMSec);
        HttpXCamV21.LogFileList GetLogFileList(int timeOutMSec);
        Tuple<string, Stream> GetBugReport(int timeOutMSec);
        bool ResetToDefault(int timeOutMSec);
    }
}
