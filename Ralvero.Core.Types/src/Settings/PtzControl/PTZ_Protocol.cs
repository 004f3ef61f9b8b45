/*
 * Plain data holders for PTZ camera settings. Each class pairs a PtzProtocolSettings reference
 * with the same six bool flags, and the two larger ones add a camera id, camera model, preset data
 * and aid mode. Constructors copy their arguments into public fields without checks, so null
 * references pass through unchanged.
 */
using System.Collections.Generic;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    /// <summary>
    /// The parameterless constructor leaves protocolSettings null and every flag false.
    /// </summary>
    public class PtzProtocolAndPtzfit
    {

        public PtzProtocolSettings protocolSettings;
        public bool p;//ptz
        public bool t;//ptz
        public bool z;//ptz
        public bool f;//ptz
        public bool i;//ptz
        public bool tele;//ptz

        public PtzProtocolAndPtzfit()
        {
        }
        public PtzProtocolAndPtzfit(PtzProtocolSettings protocolSettings, bool p, bool t, bool z, bool f, bool i, bool tele)
        {
            this.protocolSettings = protocolSettings;
            this.p = p;
            this.t = t;
            this.z = z;
            this.f = f;
            this.i = i;
            this.tele = tele;
        }
    }
}
namespace Ralvero.Core.Types.Settings.PtzControl
{
    public class PtzSettings
    {
        public int cameraId;
        public PtzProtocolSettings protocolSettings;
        public bool p;
        public bool t;
        public bool z;
        public bool f;
        public bool i;
        public bool tele;
        public PtzCameraModel cameraModel;
        public PtzPresets presets;
        public PtzAidMode aidMode;

        public PtzSettings(int cameraId, PtzProtocolSettings protocolSettings, bool p, bool t, bool z, bool f, bool i, bool tele, PtzCameraModel cameraModel, PtzPresets presets, PtzAidMode aidMode)
        {
            this.cameraId = cameraId;
            this.protocolSettings = protocolSettings;
            this.p = p;
            this.t = t;
            this.z = z;
            this.f = f;
            this.i = i;
            this.tele = tele;
            this.cameraModel = cameraModel;
            this.presets = presets;
            this.aidMode = aidMode;
        }
    }
    public class PtzSettingsEx
    {
        public int cameraId;
        public PtzProtocolSettings protocolSettings;
        public bool p;
        public bool t;
        public bool z;
        public bool f;
        public bool i;
        public bool tele;
        public PtzBase.EFocusMode FocusMode;
        /// <summary>
        /// Starts from PtzCameraModel.NONE() rather than null, but the full constructor replaces it
        /// with its argument, null included.
        /// </summary>
        public PtzCameraModel cameraModel = PtzCameraModel.NONE();
        public List<PtzPresetName> presetNames;
        /// <summary>
        /// Starts as an empty list only for the parameterless constructor; the full constructor
        /// overwrites it with the caller's list, which may be null, while presetNames has no
        /// default at all.
        /// </summary>
        public List<PtzPresets.AuxiliaryCommand> auxiliaryCommands = new List<PtzPresets.AuxiliaryCommand>();
        public PtzAidMode aidMode;
        /// <summary>
        /// Set only by the full constructor, so an instance built with the parameterless
        /// constructor keeps false here whatever the flags hold.
        /// </summary>
        public bool allowPtz;
        /// <summary>
        /// Evaluated on every read, so it follows later changes to p or t, unlike allowPtz.
        /// </summary>
        public bool HavePresets { get { return p || t; } }


        public PtzSettingsEx()
        {
        }
        public PtzSettingsEx(int cameraId, PtzProtocolSettings protocolSettings, bool p, bool t, bool z, bool f, bool i, bool tele, PtzBase.EFocusMode focusMode, PtzCameraModel cameraModel, List<PtzPresetName> presetNames, List<PtzPresets.AuxiliaryCommand> auxiliaryCommands, PtzAidMode aidMode)
        {
            this.cameraId = cameraId;
            this.protocolSettings = protocolSettings;
            this.p = p;
            this.t = t;
            this.z = z;
            this.f = f;
            this.i = i;
            this.tele = tele;
            FocusMode = focusMode;
            this.cameraModel = cameraModel;
            this.presetNames = presetNames;
            this.auxiliaryCommands = auxiliaryCommands;
            this.aidMode = aidMode;
            // Non-short-circuit OR fixed at construction: p=false, t=false, z=true gives true, and
            // later flag changes do not update it.
            allowPtz = p | t | z;
        }
    }
}
