/*
 * Extends the DevExpress XtraDialogArgs with a Showing event, whose handlers receive the empty
 * CustomXtraMessageShowingArgs.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Telvonex.UI.Common.Controls
{
    public class  CustomXtraDialogArgs : XtraDialogArgs
    {
        public  event EventHandler<CustomXtraMessageShowingArgs> Showing;

        /// <summary>
        /// Calls the base constructor with null for every reference argument, zero, and default
        /// values for DefaultBoolean and MessageBeepSound.
        /// </summary>
        public CustomXtraDialogArgs() : base((UserLookAndFeel)null, (IWin32Window)null, (Control)null, (string)null, (DialogResult[])null, 0, DefaultBoolean.Default, MessageBeepSound.Default)  {
        }
    }

    /// <summary>
    /// Arguments of the CustomXtraDialogArgs.Showing event.
    /// </summary>
    public class CustomXtraMessageShowingArgs : EventArgs
    {
    }
}
