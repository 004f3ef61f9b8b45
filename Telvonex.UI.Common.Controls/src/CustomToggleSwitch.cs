using DevExpress.XtraEditors;

namespace Telvonex.UI.Common.Controls
{
    /// <summary>
    /// On/off switch of the settings forms; the designers set its texts and glyph alignment.
    /// </summary>
    public class CustomToggleSwitch : ToggleSwitch
    {
    }
}
