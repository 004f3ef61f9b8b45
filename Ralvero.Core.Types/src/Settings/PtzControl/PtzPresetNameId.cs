/*
 * Records a preset's id and name together with a camera id, copied once at construction, and
 * prints them compactly; camera 3, preset 5 gives "C3 P5".
 */
using Ralvero.Core.Types.Settings.PtzControl;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    #region PtzPresetNameId
    public class PtzPresetNameId
    {
        public int presetId;
        public string presetName;
        public int cameraId;

        public PtzPresetNameId(PtzPresets.PtzPreset ptzPreset, int cameraId)
        {
            this.presetId = ptzPreset.presetId;
            this.presetName = ptzPreset.presetName;
            this.cameraId = cameraId;
        }

        public override string ToString()
        {
            return "C" + cameraId + " P" + presetId;
        }
    }
    #endregion
}
