// Stand-in for DevExpress.LookAndFeel, written for this project: look-and-feel settings (painting ignores the style).
using System;
using System.Windows.Forms;
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel : ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public UserLookAndFeel() { }

        public bool UseDefaultLookAndFeel { get; set; } = true;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = "Default";

        public event EventHandler StyleChanged;

        internal void RaiseStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);

        string ISkinProvider.SkinName => SkinName;
    }

    public static class LookAndFeelHelper
    {
        /// <summary>Tells every open form that the default look (skin elements) changed: repaints them.</summary>
        public static void ForceDefaultLookAndFeelChanged()
        {
            UserLookAndFeel.Default.RaiseStyleChanged();
            foreach (Form form in Application.OpenForms)
                form.Invalidate(true);
        }
    }
}
