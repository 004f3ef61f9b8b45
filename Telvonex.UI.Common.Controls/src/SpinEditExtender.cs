using DevExpress.XtraEditors;

namespace Telvonex.UI.Common.Controls
{
    /// <summary>
    /// Spin editor whose bottom line (drawn by TextBoxStyle) can be shown in the active colour
    /// while the editor has no focus, e.g. for the distance being edited on the image.
    /// </summary>
    public class SpinEditExtender : SpinEdit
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
