using DevExpress.XtraEditors;

namespace Telvonex.UI.Common.Controls
{
    /// <summary>
    /// Text editor whose bottom line (drawn by TextBoxStyle) can be shown in the active colour
    /// while the editor has no focus.
    /// </summary>
    public class TextBoxEditExtender : TextEdit
    {
        private bool _shouldHighlight;

        public bool ShouldHighlight
        {
            get { return _shouldHighlight; }
            set
            {
                _shouldHighlight = value;
                // The line is drawn in Paint, so it changes colour only once the editor repaints.
                Invalidate();
            }
        }
    }
}
